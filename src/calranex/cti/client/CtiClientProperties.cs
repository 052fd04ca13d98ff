namespace com.calranex.cti.client
{
	/// <summary>
	/// The settings the CTI client reads: timeouts, retry and heartbeat periods, event-thread
	/// tuning, alarm names and trace switches. com.calranex.jtapi.JTAPIProperties implements it.
	/// </summary>
	public interface CtiClientProperties
	{
		string getAlarmParamName();
		string getLinkDownAlarmMnemonic();
		string getLinkUpAlarmMnemonic();
		string getQueueSizeAlarmMnemonic();
		int getApplicationPriority();
		int getCMAssignedApplicationID();
		int getCallRedirectResponseTimeout();
		int getCtiRequestTimeout();
		int getDesiredServerHeartbeatInterval();
		int getJavaSocketConnectTimeout();
		int getPeriodicWakeupInterval();
		int getProviderOpenRequestTimeout();
		int getProviderOpenRetryAttempts();
		int getProviderRetryInterval();
		int getQueueSizeThreshold();
		bool getHuntListEnabled();
		bool getPeriodicWakeupEnabled();
		bool getQueueStatsEnabled();
		java.util.Properties getMnemonicMap();
		bool getTraceValue(string name);
	}
}
