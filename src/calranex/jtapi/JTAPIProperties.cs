/*
 * Keeps the JTAPI client's settings in one java.util.Properties table read from a jtapi.ini file,
 * and offers typed getters and setters over it that store every value as text. Construction
 * resolves a directory, by default the one holding DefaultJtapiPeer.class, and then load reads the
 * file or a classpath copy. If reading fails, load fills in defaults, and in every case it
 * re-clamps several numeric values. Booleans are kept as 0 or 1, lists as semicolon-joined
 * strings, and per-user security entries as comma-separated records inside the single
 * SecurityProperty value. The certificate methods use those entries to fetch a signed certificate
 * list over TFTP, verify it, write a server key store and request a client certificate through the
 * CAPF client, and save writes the table back to the same jtapi.ini location.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
using java.net;
using java.security;
using java.security.cert;
using java.util;

namespace com.calranex.jtapi
{
	/// <summary>
	/// One backing Properties table answers both implemented interfaces; every public accessor
	/// below goes through the private typed helpers to that table, so a key written by one
	/// interface's setter is seen by the other's getter.
	/// </summary>
	[Implements(new string[] { "com.calranex.jtapi.extensions.CalranexJtapiProperties", "com.calranex.cti.client.CtiClientProperties" })]
	public sealed class JTAPIProperties : java.lang.Object, com.calranex.jtapi.extensions.CalranexJtapiProperties, com.calranex.cti.client.CtiClientProperties
	{
		// Written as the CtiManagers list when loading fails, which stores an empty string there;
		// getServices then returns an empty array.
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] defaultServices;

		// The three trace keys are both entries of the Traces list and property names holding 0 or
		// 1; DEBUG is also the switch that getTraceValue ANDs with every name on the Debugging
		// list.
		public const string KEY_WARNING = "WARNING";

		public const string KEY_INFORMATIONAL = "INFORMATIONAL";

		public const string KEY_DEBUG = "DEBUG";

		// The six debugging keys form the default Debugging list that load writes back every time,
		// and each is also a property name holding 0 or 1.
		public const string KEY_CTI_DEBUGGING = "CTI_DEBUGGING";

		public const string KEY_CTIIMPL_DEBUGGING = "CTIIMPL_DEBUGGING";

		public const string KEY_JTAPI_DEBUGGING = "JTAPI_DEBUGGING";

		public const string KEY_JTAPIIMPL_DEBUGGING = "JTAPIIMPL_DEBUGGING";

		public const string KEY_PROTOCOL_DEBUGGING = "PROTOCOL_DEBUGGING";

		public const string KEY_MISC_DEBUGGING = "MISC_DEBUGGING";

		// Order here is the order written into the Traces list and returned by getTraceNames.
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] defaultTraceNames;

		// Written into the Debugging list on every load, so getTraceValue gates exactly these
		// names by DEBUG unless a caller changes the list afterwards.
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] defaultDebuggingNames;

		public const string JTAPI_NOTIFICATION_MSG = "jtpref";

		// Used for every server key store whenever the password string passed to
		// updateServerCertificate is null or empty; set once in the static constructor.
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static char[] defaultKeyStorePassword;

		// Read once from the java.vendor system property in the constructor and returned unchanged
		// afterwards.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string javaVendor;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string javaVersion;

		// Directory prefix that "jtapi.ini" is appended to with no separator in between, so it
		// must end in a separator or be empty; an empty prefix makes the file relative to the
		// working directory. It is also the certificate path used when none is given.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string configPath;

		// Replaced with a fresh table on each load, so values set but not saved before a reload
		// are lost.
		private Properties properties;

		// Built once in the constructor and handed out by getMnemonicMap; load does not touch it.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private Properties mnemonicMap;

		// Uses the directory found by getDefaultPath, which is an empty string when
		// DefaultJtapiPeer.class is not on the classpath.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public JTAPIProperties() : this(JTAPIProperties.getDefaultPath())
		{
		}

		// Reads jtapi.ini from configPath, falling back to the classpath resource, and on any Java
		// exception while opening or parsing writes the full set of defaults. Afterwards it always
		// resets the Traces and Debugging lists and passes several numeric values back through
		// their clamping setters, so callers see those values in range even if the file held
		// smaller ones.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void load()
		{
			// A fresh table is needed because Properties.load only adds keys; reusing the old
			// table would keep keys removed from the file.
			this.properties = new Properties();
			InputStream inputStream = null;
			try
			{
				try
				{
					// Path is plain concatenation: a configPath of "C:\app\" gives
					// "C:\app\jtapi.ini", and an empty one gives "jtapi.ini" in the working
					// directory.
					inputStream = new DataInputStream(new FileInputStream(new StringBuffer().append(this.configPath).append("jtapi.ini").toString()));
				}
				catch (IOException)
				{
					// If the resource is also missing this returns null, and properties.load(null)
					// then throws, which sends control to the defaults branch below.
					inputStream = java.lang.ClassLoader.getSystemResourceAsStream("jtapi.ini");
				}
				this.properties.load(inputStream);
			}
			catch (System.Exception ex)
			{
				// Only exceptions that map to java.lang.Exception are handled; a .NET exception
				// with no Java mapping gives null and is rethrown unchanged.
				Exception ex2 = ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None);
				if (ex2 == null)
				{
					throw;
				}
				// Defaults overwrite only the keys listed here; any entries Properties.load had
				// already read before failing stay in the table alongside them.
				this.setServices(JTAPIProperties.defaultServices);
				this.setTraceNames(JTAPIProperties.defaultTraceNames);
				this.setTraceValue(KEY_WARNING, false);
				this.setTraceValue(KEY_INFORMATIONAL, false);
				this.setTraceValue(KEY_DEBUG, false);
				this.setDebuggingNames(JTAPIProperties.defaultDebuggingNames);
				this.setDebuggingValue(KEY_JTAPI_DEBUGGING, false);
				this.setDebuggingValue(KEY_JTAPIIMPL_DEBUGGING, false);
				this.setDebuggingValue(KEY_CTI_DEBUGGING, false);
				this.setDebuggingValue(KEY_CTIIMPL_DEBUGGING, false);
				this.setDebuggingValue(KEY_PROTOCOL_DEBUGGING, false);
				this.setDebuggingValue(KEY_MISC_DEBUGGING, false);
				// Trace files default to one mebibyte each with ten files kept, the same values
				// the getters fall back to.
				this.setUseFileTrace(true);
				this.setTraceFileSize(1048576);
				this.setNumTraceFiles(10);
				this.setTracePath(".");
				this.setTraceDirectory("");
				this.setFileNameBase("CalranexJtapi");
				this.setFileNameExtension("log");
				this.setUseSameDir(true);
				this.setUseLogFileTraceWriteThread(true);
				this.setUseSyslog(false);
				this.setSyslogCollector("");
				this.setSyslogCollectorUDPPort(514);
				this.setUseJavaConsoleTrace(false);
				this.setUseAlarmService(false);
				this.setAlarmServicePort(1444);
				this.setAlarmServiceHostname("");
				this.setPeriodicWakeupEnabled(false);
				this.setPeriodicWakeupInterval(50);
				this.setQueueStatsEnabled(false);
				this.setQueueSizeThreshold(25);
				// The timeout defaults match the fallbacks in the matching getters, so a missing
				// key and a failed load give the same values.
				this.setCtiRequestTimeout(30);
				this.setProviderOpenRequestTimeout(200);
				this.setProviderRetryInterval(30);
				this.setDesiredServerHeartbeatInterval(30);
				this.setRouteSelectTimeout(5000);
				this.setCMAssignedApplicationID(0);
				this.setApplicationPriority(2);
				// Stored as the string "0", not as a boolean, because this key is read back with
				// getUseProgressAsDisconnectedCauses as text.
				this.setUseProgressAsDisconnectedCauses("0");
				this.setIgnoreFwdDestination(false);
				this.setJavaSocketConnectTimeout(15);
				this.setDropAnyPartyEnabled(true);
				this.setHuntListEnabled(false);
				this.setCallRedirectResponseTimeout(120);
			}
			finally
			{
				// The close happens whether or not loading failed; a close error is only printed
				// so that it cannot replace the load result.
				if (inputStream != null)
				{
					try
					{
						inputStream.close();
					}
					catch (IOException e)
					{
						e.printStackTrace();
					}
				}
			}
			// Both lists are written after every load, so any Traces or Debugging line in
			// jtapi.ini is always replaced by the built-in lists.
			this.setTraceNames(JTAPIProperties.defaultTraceNames);
			this.setDebuggingNames(JTAPIProperties.defaultDebuggingNames);
			// Reading and writing back pushes each value through its setter's lower bound and
			// makes the key explicit for save. For example a file value of 1000 reads as 1000, and
			// setTraceFileSize raises it to 1048576; an absent key takes the getter default.
			this.setTraceFileSize(this.getTraceFileSize());
			this.setNumTraceFiles(this.getNumTraceFiles());
			this.setCtiRequestTimeout(this.getCtiRequestTimeout());
			this.setProviderOpenRequestTimeout(this.getProviderOpenRequestTimeout());
			// The getter default is 15 and the setter keeps 10 to 20, so a file value of 30
			// becomes 20 and 5 becomes 10.
			this.setJtapiPostConditionTimeout(this.getJtapiPostConditionTimeout());
			// Makes sure the key always exists after load, with "0" when the file did not name it,
			// so the string getter never returns null for it.
			bool flag = !this.properties.containsKey("UseProgressAsDisconnectedDuringErrorEnabled");
			if (flag)
			{
				this.setUseProgressAsDisconnectedCauses("0");
			}
		}

		// Writes every key with a header made from the version object's text followed by " ini
		// parameters". The stream is written but left open for the caller.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void save(OutputStream os)
		{
			string comment = new StringBuffer().append(new com.calranex.jtapi.extensions.CalranexJtapiVersion()).append(" ini parameters").toString();
			this.properties.save(os, comment);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool getUniqueJTAPIPropertiesPerPeer()
		{
			// Absent or non-numeric values give false; any nonzero integer gives true.
			return this.getBooleanProperty("UniqueJTAPIPropertiesPerPeer", false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string[] getServices()
		{
			// Semicolon-separated list; absent key gives an empty array, and empty items between
			// semicolons are dropped.
			return this.getStringArrayProperty("CtiManagers");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void save()
		{
			// Targets configPath + "jtapi.ini", the same file load tries first.
			this.save(this.configPath);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool getHuntListEnabled()
		{
			return this.getBooleanProperty("HuntListEnabled", false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool getProcessOfferingAfterNewcallevent()
		{
			// The key text must stay identical to the one in setProcessOfferingAfterNewcallevent,
			// or the value written there would not be read here.
			return this.getBooleanProperty("ProcessOfferringAfterNewcallEvent", false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool getDiscConnBeforeCreatingInCPIC()
		{
			return this.getBooleanProperty("DiscConnBeforeCreatingInCPIC", false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool getUpdateJtapiCalledWithOriginalCalled()
		{
			return this.getBooleanProperty("UpdateJtapiCalledWithOriginalCalled", false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool getDropAnyPartyEnabled()
		{
			// Defaults to true when absent, matching the default that load writes on failure.
			return this.getBooleanProperty("DropAnyPartyEnabled", true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int getJTAPINotificationPort()
		{
			// Default port 2789 is also what setJTAPINotificationPort stores for zero or negative
			// input.
			return this.getIntProperty("JTAPINotificationPort", 2789);
		}

		// Returns the boolean stored under the given name, ANDed with DEBUG when the name is on
		// the Debugging list. For example JTAPI_DEBUGGING=1 with DEBUG=0 gives false, while
		// WARNING=1 gives true because WARNING is not on the default Debugging list.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool getTraceValue(string str)
		{
			string[] debuggingNames = this.getDebuggingNames();
			bool flag = this.getBooleanProperty(str, false);
			// Stops at the first list entry that matches; names not on the list keep their raw
			// stored value.
			for (int i = 0; i < debuggingNames.Length; i++)
			{
				bool flag2 = String.instancehelper_equals(debuggingNames[i], str);
				if (flag2)
				{
					flag = (flag && this.getDebug());
					break;
				}
			}
			return flag;
		}

		// Turns the file part of the class's URL into its directory, keeping the trailing
		// separator. The four arrays are matched by index: a prefix to strip, the class-file
		// suffix to strip, and the separator to cut at. A URL file part that matches no prefix
		// gives an empty string.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string getDirectoryFromUrl(URL url)
		{
			string result = "";
			string[] array = new string[]
			{
				"/ZIP",
				"/FILE",
				"file:",
				"/"
			};
			string[] array2 = new string[]
			{
				"/+/DefaultJtapiPeer.class",
				"/+/DefaultJtapiPeer.class",
				"!/DefaultJtapiPeer.class",
				"DefaultJtapiPeer.class"
			};
			string[] array3 = new string[]
			{
				"\\",
				"\\",
				"/",
				"/"
			};
			try
			{
				string file = url.getFile();
				int num = String.instancehelper_length(file);
				// Order matters: "/ZIP" and "/FILE" are tested before the bare "/" that every
				// slash-led path matches. For "/C:/app/DefaultJtapiPeer.class" index 3 applies:
				// dropping 1 leading and 22 trailing characters gives "C:/app/", and cutting after
				// the last "/" keeps "C:/app/".
				for (int i = 0; i < array.Length; i++)
				{
					bool flag = String.instancehelper_startsWith(file, array[i]);
					if (flag)
					{
						// For a jar URL the file part is like
						// "file:/C:/app/lib.jar!/DefaultJtapiPeer.class"; index 2 drops "file:"
						// and the 24-character suffix, leaving "/C:/app/lib.jar", which the next
						// step cuts to "/C:/app/".
						result = String.instancehelper_substring(file, String.instancehelper_length(array[i]), num - String.instancehelper_length(array2[i]));
						int num2 = String.instancehelper_lastIndexOf(result, array3[i]);
						// With no separator found lastIndexOf gives -1, so the substring is empty
						// rather than an error.
						result = String.instancehelper_substring(result, 0, num2 + 1);
						// Only "%20" is decoded back to a space; other percent escapes stay as
						// they are in the returned path.
						result = String.instancehelper_replaceAll(result, "%20", " ");
						return result;
					}
				}
			}
			catch (System.Exception ex)
			{
				Exception ex2 = ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None);
				if (ex2 == null)
				{
					throw;
				}
				Exception ex3 = ex2;
				// A failure such as a path shorter than its prefix plus suffix is printed, and
				// whatever result was assigned so far is returned.
				java.lang.System.@out.println(new StringBuffer().append("Caught exception ").append(ex3).toString());
			}
			result = String.instancehelper_replaceAll(result, "%20", " ");
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static string getDefaultPath()
		{
			// Looks the class up at the classpath root only, so the directory found is the one
			// holding that class or the jar containing it.
			URL systemResource = java.lang.ClassLoader.getSystemResource("DefaultJtapiPeer.class");
			bool flag = systemResource != null;
			string result;
			if (flag)
			{
				result = JTAPIProperties.getDirectoryFromUrl(systemResource);
			}
			else
			{
				result = "";
			}
			return result;
		}

		// Fields are set before load because load reads configPath; the Java vendor and version
		// are taken once here and never refreshed.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public JTAPIProperties(string str)
		{
			this.javaVendor = java.lang.System.getProperty("java.vendor");
			this.javaVersion = java.lang.System.getProperty("java.version");
			this.configPath = str;
			this.mnemonicMap = new JTAPIMnemonicMap();
			this.load();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setServices(string[] strarr)
		{
			// Joined with ";" so that getServices splits it back; a name containing ";" would come
			// back as two entries.
			this.setStringArrayProperty("CtiManagers", strarr);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setTraceNames(string[] strarr)
		{
			this.setStringArrayProperty("Traces", strarr);
		}

		// Stores exactly like setDebuggingValue, as 0 or 1 under the given key; only getTraceValue
		// applies the DEBUG gate when reading.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setTraceValue(string str, bool b)
		{
			int num = b ? 1 : 0;
			this.setBooleanProperty(str, num != 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setDebuggingNames(string[] strarr)
		{
			this.setStringArrayProperty("Debugging", strarr);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setDebuggingValue(string str, bool b)
		{
			int num = b ? 1 : 0;
			this.setBooleanProperty(str, num != 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setUseFileTrace(bool b)
		{
			int num = b ? 1 : 0;
			this.setBooleanProperty("UseTraceFile", num != 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setTraceFileSize(int i)
		{
			// Values below one mebibyte are raised to 1048576, so 500000 is stored as 1048576;
			// larger values are kept.
			this.setIntProperty("TraceFileSize", (i >= 1048576) ? i : 1048576);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setNumTraceFiles(int i)
		{
			// At least two trace files are kept, so 0 or 1 is stored as 2.
			this.setIntProperty("NumTraceFiles", (i >= 2) ? i : 2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setTracePath(string str)
		{
			this.setStringProperty("TracePath", str);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setTraceDirectory(string str)
		{
			// Stored under the key "Directory", which is what getTraceDirectory reads.
			this.setStringProperty("Directory", str);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setFileNameBase(string str)
		{
			this.setStringProperty("FileNameBase", str);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setFileNameExtension(string str)
		{
			this.setStringProperty("FileNameExtension", str);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setUseSameDir(bool b)
		{
			int num = b ? 1 : 0;
			this.setBooleanProperty("UseSameDirectory", num != 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setUseLogFileTraceWriteThread(bool b)
		{
			int num = b ? 1 : 0;
			this.setBooleanProperty("UseLogFileTraceWriteThread", num != 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setUseSyslog(bool b)
		{
			int num = b ? 1 : 0;
			this.setBooleanProperty("UseSyslog", num != 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setSyslogCollector(string str)
		{
			this.setStringProperty("SyslogCollector", str);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setSyslogCollectorUDPPort(int i)
		{
			// Zero or negative ports are replaced by 514; positive values are stored without an
			// upper check.
			this.setIntProperty("SyslogCollectorUDPPort", (i > 0) ? i : 514);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setUseJavaConsoleTrace(bool b)
		{
			int num = b ? 1 : 0;
			// Stored under "UseSystemDotOut"; the CAPF trace setup reads this key to choose
			// between its two trace levels.
			this.setBooleanProperty("UseSystemDotOut", num != 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setUseAlarmService(bool b)
		{
			int num = b ? 1 : 0;
			this.setBooleanProperty("UseAlarmService", num != 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setAlarmServicePort(int i)
		{
			// Stored without any range check, unlike the syslog and notification ports.
			this.setIntProperty("AlarmServicePort", i);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setAlarmServiceHostname(string str)
		{
			this.setStringProperty("AlarmServiceHostname", str);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setPeriodicWakeupEnabled(bool b)
		{
			int num = b ? 1 : 0;
			this.setBooleanProperty("PeriodicWakeupEnabled", num != 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setPeriodicWakeupInterval(int i)
		{
			this.setIntProperty("PeriodicWakeupInterval", i);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setQueueStatsEnabled(bool b)
		{
			int num = b ? 1 : 0;
			this.setBooleanProperty("QueueStatsEnabled", num != 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setQueueSizeThreshold(int i)
		{
			this.setIntProperty("QueueSizeThreshold", i);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setCtiRequestTimeout(int i)
		{
			// Values below 10 are raised to 10; load applies this same bound to the value from the
			// file.
			this.setIntProperty("CtiRequestTimeout", (i >= 10) ? i : 10);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setProviderOpenRequestTimeout(int i)
		{
			// Same lower bound of 10 as the CTI request timeout; the getter default is 200.
			this.setIntProperty("ProviderOpenRequestTimeout", (i >= 10) ? i : 10);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setProviderRetryInterval(int i)
		{
			// Values below 5 are raised to 5.
			this.setIntProperty("ProviderRetryInterval", (i >= 5) ? i : 5);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setDesiredServerHeartbeatInterval(int i)
		{
			this.setIntProperty("DesiredServerHeartbeatInterval", i);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setRouteSelectTimeout(int i)
		{
			// Negative values become 5000, while zero is kept as zero.
			this.setIntProperty("RouteSelectTimeout", (i >= 0) ? i : 5000);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setCMAssignedApplicationID(int i)
		{
			this.setIntProperty("CMAssignedAppID", i);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setApplicationPriority(int i)
		{
			this.setIntProperty("ApplicationPriority", i);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setUseProgressAsDisconnectedCauses(string str)
		{
			// Stored as free text rather than 0 or 1, so callers read it with the string getter.
			this.setStringProperty("UseProgressAsDisconnectedDuringErrorEnabled", str);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setIgnoreFwdDestination(bool b)
		{
			int num = b ? 1 : 0;
			this.setBooleanProperty("ApplicationIgnoresFwdDestination", num != 0);
		}

		// Zero is stored as zero; any other value is held to 5 through 180. For example 3 becomes
		// 5, 200 becomes 180, and -1 becomes 5.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setJavaSocketConnectTimeout(int i)
		{
			int num = 0;
			bool flag = i != 0;
			if (flag)
			{
				num = ((i >= 5) ? i : 5);
				num = ((num <= 180) ? num : 180);
			}
			this.setIntProperty("JavaSocketConnectTimeout", num);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setDropAnyPartyEnabled(bool b)
		{
			int num = b ? 1 : 0;
			this.setBooleanProperty("DropAnyPartyEnabled", num != 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setHuntListEnabled(bool b)
		{
			int num = b ? 1 : 0;
			this.setBooleanProperty("HuntListEnabled", num != 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setCallRedirectResponseTimeout(int i)
		{
			// Values below 10 are raised to 10 and stored under the CtiRedirectRequestTimeout key
			// read by getCallRedirectResponseTimeout.
			int num = (i >= 10) ? i : 10;
			this.setIntProperty("CtiRedirectRequestTimeout", num);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int getTraceFileSize()
		{
			// The one-mebibyte fallback equals the setter's lower bound, but a smaller value
			// placed in the table after load is returned as is.
			int num = this.getIntProperty("TraceFileSize", 1048576);
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int getNumTraceFiles()
		{
			return this.getIntProperty("NumTraceFiles", 10);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int getCtiRequestTimeout()
		{
			return this.getIntProperty("CtiRequestTimeout", 30);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int getProviderOpenRequestTimeout()
		{
			return this.getIntProperty("ProviderOpenRequestTimeout", 200);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int getJtapiPostConditionTimeout()
		{
			// Default 15 lies inside the 10 to 20 range that the setter enforces.
			return this.getIntProperty("JtapiPostConditionTimeout", 15);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setJtapiPostConditionTimeout(int i)
		{
			int num = (i >= 10) ? i : 10;
			num = ((num <= 20) ? num : 20);
			this.setIntProperty("JtapiPostConditionTimeout", num);
		}

		// Saves into str + "jtapi.ini" with no separator added; an IOException from opening the
		// file is printed rather than thrown, so callers cannot tell that the save failed.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void save(string str)
		{
			try
			{
				this.save(new FileOutputStream(new StringBuffer().append(str).append("jtapi.ini").toString()));
			}
			catch (IOException e)
			{
				IOException ex = ByteCodeHelper.MapException<IOException>(e, ByteCodeHelper.MapFlags.NoRemapping);
				IOException ex2 = ex;
				java.lang.System.@out.println(new StringBuffer().append("JTAPIProperties.save: caught ").append(ex2).toString());
			}
		}

		// Returns the parsed integer, or the given default when the key is absent or its text is
		// not a decimal integer. For example "abc" or "1.5" gives the default.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int getIntProperty(string str, int i)
		{
			string property = this.properties.getProperty(str);
			bool flag = property != null;
			if (flag)
			{
				try
				{
					return Integer.parseInt(property);
				}
				catch (NumberFormatException)
				{
				}
			}
			return i;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private void setIntProperty(string str, int i)
		{
			// Stored as decimal text so Properties.save writes it and getIntProperty can parse it
			// back.
			this.setStringProperty(str, Integer.toString(i));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private void setStringProperty(string str1, string str2)
		{
			this.properties.put(str1, str2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string getStringProperty(string str)
		{
			return this.properties.getProperty(str);
		}

		// Splits on ";" with empty items dropped: "a;;b" gives ["a", "b"], and an empty or absent
		// value gives an empty array.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string[] getStringArrayProperty(string str)
		{
			string text = this.getStringProperty(str);
			bool flag = text == null;
			string[] result;
			if (flag)
			{
				result = new string[0];
			}
			else
			{
				StringTokenizer stringTokenizer = new StringTokenizer(text, ";");
				// The array is sized from countTokens before reading, so it holds exactly the
				// tokens that nextToken returns.
				string[] array = new string[stringTokenizer.countTokens()];
				for (int i = 0; i < array.Length; i++)
				{
					array[i] = stringTokenizer.nextToken();
				}
				result = array;
			}
			return result;
		}

		// Joins with ";" and no trailing separator; an empty array stores an empty string, which
		// reads back as an empty array.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private void setStringArrayProperty(string str, string[] strarr)
		{
			StringBuffer stringBuffer = new StringBuffer();
			for (int i = 0; i < strarr.Length; i++)
			{
				bool flag = i != 0;
				if (flag)
				{
					stringBuffer.append(';');
				}
				stringBuffer.append(strarr[i]);
			}
			this.setStringProperty(str, stringBuffer.toString());
		}

		// Reads through getIntProperty with -1 as an "absent" marker: absent or non-numeric text
		// gives the default, 0 gives false, and any other integer such as 2 gives true. A stored
		// "-1" also falls back to the default, and text such as "true" is non-numeric and does the
		// same.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool getBooleanProperty(string str, bool b)
		{
			int num = b ? 1 : 0;
			int num2 = this.getIntProperty(str, -1);
			if (num2 == -1)
			{
				return num != 0;
			}
			return num2 != 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private void setBooleanProperty(string str, bool b)
		{
			int num = b ? 1 : 0;
			// Always writes 1 or 0, which the boolean reader maps back exactly.
			this.setIntProperty(str, (num == 0) ? 0 : 1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string[] getDebuggingNames()
		{
			return this.getStringArrayProperty("Debugging");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool getDebug()
		{
			// DEBUG is both a trace name and the gate that getTraceValue applies to debugging
			// names.
			return this.getBooleanProperty("DEBUG", false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getSecurityProperty()
		{
			return this.getStringProperty("SecurityProperty");
		}

		// Parses only the first ";" entry of a security string into a table with string fields
		// user, instanceID, AuthCode, CAPF, CAPFPort, TFTP, TFTPPort and CertPath plus Boolean
		// fields securityOption, certificateStatus and FIPSCompliant. Missing trailing fields stay
		// "" or false. A null, empty or separator-only string gives an empty table.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Hashtable parseAndGetFirstSecurityParameters(string str)
		{
			Hashtable hashtable = new Hashtable();
			if (str == null || String.instancehelper_equals(str, ""))
			{
				return hashtable;
			}
			StringTokenizer entries = new StringTokenizer(str, ";");
			if (entries.hasMoreTokens())
			{
				// Commas are returned as tokens so an empty field can be seen. In
				// "user1,7,,h1,..." the third token is "," itself, so AuthCode stays "" and that
				// comma serves as the separator before the CAPF field.
				StringTokenizer fields = new StringTokenizer(entries.nextToken(), ",", true);
				string user = "";
				string instanceId = "";
				string authCode = "";
				string capf = "";
				string capfPort = "";
				string tftp = "";
				string tftpPort = "";
				string certPath = "";
				Boolean securityOption = new Boolean(false);
				Boolean certificateStatus = new Boolean(false);
				Boolean fipsCompliant = new Boolean(false);
				if (fields.hasMoreElements())
				{
					// After a non-empty value the following token is the separating comma, which
					// is read and discarded so the next block starts at the next field.
					string token = (string)fields.nextElement();
					if (!String.instancehelper_equals(token, ","))
					{
						user = token;
						if (fields.hasMoreElements())
						{
							fields.nextElement();
						}
					}
				}
				if (fields.hasMoreElements())
				{
					string token = (string)fields.nextElement();
					if (!String.instancehelper_equals(token, ","))
					{
						instanceId = token;
						if (fields.hasMoreElements())
						{
							fields.nextElement();
						}
					}
				}
				if (fields.hasMoreElements())
				{
					string token = (string)fields.nextElement();
					if (!String.instancehelper_equals(token, ","))
					{
						authCode = token;
						if (fields.hasMoreElements())
						{
							fields.nextElement();
						}
					}
				}
				if (fields.hasMoreElements())
				{
					string token = (string)fields.nextElement();
					if (!String.instancehelper_equals(token, ","))
					{
						capf = token;
						if (fields.hasMoreElements())
						{
							fields.nextElement();
						}
					}
				}
				if (fields.hasMoreElements())
				{
					string token = (string)fields.nextElement();
					if (!String.instancehelper_equals(token, ","))
					{
						capfPort = token;
						if (fields.hasMoreElements())
						{
							fields.nextElement();
						}
					}
				}
				if (fields.hasMoreElements())
				{
					string token = (string)fields.nextElement();
					if (!String.instancehelper_equals(token, ","))
					{
						tftp = token;
						if (fields.hasMoreElements())
						{
							fields.nextElement();
						}
					}
				}
				if (fields.hasMoreElements())
				{
					string token = (string)fields.nextElement();
					if (!String.instancehelper_equals(token, ","))
					{
						tftpPort = token;
						if (fields.hasMoreElements())
						{
							fields.nextElement();
						}
					}
				}
				if (fields.hasMoreElements())
				{
					string token = (string)fields.nextElement();
					if (!String.instancehelper_equals(token, ","))
					{
						certPath = token;
						if (fields.hasMoreElements())
						{
							fields.nextElement();
						}
					}
				}
				if (fields.hasMoreElements())
				{
					// A Boolean built from text is true only for "true" in any case; anything
					// else, including an absent field, is false.
					securityOption = new Boolean((string)fields.nextElement());
					if (fields.hasMoreElements())
					{
						fields.nextElement();
					}
				}
				if (fields.hasMoreElements())
				{
					certificateStatus = new Boolean((string)fields.nextElement());
					if (fields.hasMoreElements())
					{
						fields.nextElement();
					}
				}
				if (fields.hasMoreElements())
				{
					fipsCompliant = new Boolean((string)fields.nextElement());
				}
				hashtable.put("user", user);
				hashtable.put("instanceID", instanceId);
				hashtable.put("AuthCode", authCode);
				hashtable.put("CAPF", capf);
				hashtable.put("CAPFPort", capfPort);
				hashtable.put("TFTP", tftp);
				hashtable.put("TFTPPort", tftpPort);
				hashtable.put("CertPath", certPath);
				hashtable.put("securityOption", securityOption);
				hashtable.put("certificateStatus", certificateStatus);
				hashtable.put("FIPSCompliant", fipsCompliant);
			}
			return hashtable;
		}

		// Scans every ";" entry of str1 with the same field layout as
		// parseAndGetFirstSecurityParameters and returns the first one whose user equals str2 and
		// whose instance equals str3. When str3 is "", the first entry for that user matches
		// whatever its instance. No match, or a null str1, gives an empty table.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Hashtable parseAndGetSecurityParameters(string str1, string str2, string str3)
		{
			Hashtable hashtable = new Hashtable();
			if (str1 == null)
			{
				return hashtable;
			}
			StringTokenizer entries = new StringTokenizer(str1, ";");
			while (entries.hasMoreTokens())
			{
				StringTokenizer fields = new StringTokenizer(entries.nextToken(), ",", true);
				string user = "";
				string instanceId = "";
				string authCode = "";
				string capf = "";
				string capfPort = "";
				string tftp = "";
				string tftpPort = "";
				string certPath = "";
				Boolean securityOption = new Boolean(false);
				Boolean certificateStatus = new Boolean(false);
				Boolean fipsCompliant = new Boolean(false);
				if (fields.hasMoreElements())
				{
					string token = (string)fields.nextElement();
					if (!String.instancehelper_equals(token, ","))
					{
						user = token;
						if (fields.hasMoreElements())
						{
							fields.nextElement();
						}
					}
				}
				if (fields.hasMoreElements())
				{
					string token = (string)fields.nextElement();
					if (!String.instancehelper_equals(token, ","))
					{
						instanceId = token;
						if (fields.hasMoreElements())
						{
							fields.nextElement();
						}
					}
				}
				if (fields.hasMoreElements())
				{
					string token = (string)fields.nextElement();
					if (!String.instancehelper_equals(token, ","))
					{
						authCode = token;
						if (fields.hasMoreElements())
						{
							fields.nextElement();
						}
					}
				}
				if (fields.hasMoreElements())
				{
					string token = (string)fields.nextElement();
					if (!String.instancehelper_equals(token, ","))
					{
						capf = token;
						if (fields.hasMoreElements())
						{
							fields.nextElement();
						}
					}
				}
				if (fields.hasMoreElements())
				{
					string token = (string)fields.nextElement();
					if (!String.instancehelper_equals(token, ","))
					{
						capfPort = token;
						if (fields.hasMoreElements())
						{
							fields.nextElement();
						}
					}
				}
				if (fields.hasMoreElements())
				{
					string token = (string)fields.nextElement();
					if (!String.instancehelper_equals(token, ","))
					{
						tftp = token;
						if (fields.hasMoreElements())
						{
							fields.nextElement();
						}
					}
				}
				if (fields.hasMoreElements())
				{
					string token = (string)fields.nextElement();
					if (!String.instancehelper_equals(token, ","))
					{
						tftpPort = token;
						if (fields.hasMoreElements())
						{
							fields.nextElement();
						}
					}
				}
				if (fields.hasMoreElements())
				{
					string token = (string)fields.nextElement();
					if (!String.instancehelper_equals(token, ","))
					{
						certPath = token;
						if (fields.hasMoreElements())
						{
							fields.nextElement();
						}
					}
				}
				if (fields.hasMoreElements())
				{
					securityOption = new Boolean((string)fields.nextElement());
					if (fields.hasMoreElements())
					{
						fields.nextElement();
					}
				}
				if (fields.hasMoreElements())
				{
					certificateStatus = new Boolean((string)fields.nextElement());
					if (fields.hasMoreElements())
					{
						fields.nextElement();
					}
				}
				if (fields.hasMoreElements())
				{
					fipsCompliant = new Boolean((string)fields.nextElement());
				}
				// For entries "u1,7,..." then "u1,8,...", a call with ("u1", "8") returns the
				// second entry, while ("u1", "") returns the first.
				bool matches = (String.instancehelper_equals(str2, user) && String.instancehelper_equals(str3, instanceId)) || (String.instancehelper_equals(str2, user) && String.instancehelper_equals(str3, ""));
				if (matches)
				{
					hashtable.put("user", user);
					hashtable.put("instanceID", instanceId);
					hashtable.put("AuthCode", authCode);
					hashtable.put("CAPF", capf);
					hashtable.put("CAPFPort", capfPort);
					hashtable.put("TFTP", tftp);
					hashtable.put("TFTPPort", tftpPort);
					hashtable.put("CertPath", certPath);
					hashtable.put("securityOption", securityOption);
					hashtable.put("certificateStatus", certificateStatus);
					hashtable.put("FIPSCompliant", fipsCompliant);
					break;
				}
			}
			return hashtable;
		}

		// Same as the full overload with the FIPS flag false.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setSecurityPropertyForInstance(string str1, string str2, string str3, string str4, string str5, string str6, string str7, string str8, bool b, string str9)
		{
			int num = b ? 1 : 0;
			this.setSecurityPropertyForInstance(str1, str2, str3, str4, str5, str6, str7, str8, num != 0, str9, false);
		}

		// Brings the stored security entry for a user and instance up to date, installing
		// certificates when needed. The entry counts as current only if its certificateStatus is
		// true, its AuthCode equals str3, its FIPS flag equals b2, and the client key store file
		// exists. Otherwise updateCertificate runs, and the entry is written back through
		// parseAndSetSecurityParameters whether or not that succeeded.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setSecurityPropertyForInstance(string str1, string str2, string str3, string str4, string str5, string str6, string str7, string str8, bool b1, string str9, bool b2)
		{
			int num = b2 ? 1 : 0;
			int num2 = b1 ? 1 : 0;
			// Configures CAPF tracing the same way enableCapfTrace does before anything else is
			// logged.
			bool securityTraceEnable = this.getSecurityTraceEnable();
			if (securityTraceEnable)
			{
				bool useJavaConsoleTrace = this.getUseJavaConsoleTrace();
				if (useJavaConsoleTrace)
				{
					com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.setTraceSettings(this.getSecurityTracelevel(), this.getTracePath(), this.getTraceDirectory(), new StringBuffer().append(this.getFileNameBase()).append("Security").toString(), this.getFileNameExtension(), this.getNumTraceFiles(), this.getTraceFileSize());
				}
				else
				{
					// When console tracing is off the CAPF trace level passed is the configured
					// level plus 3; with console tracing on it is passed unchanged.
					com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.setTraceSettings(this.getSecurityTracelevel() + 3, this.getTracePath(), this.getTraceDirectory(), new StringBuffer().append(this.getFileNameBase()).append("Security").toString(), this.getFileNameExtension(), this.getNumTraceFiles(), this.getTraceFileSize());
				}
			}
			// An empty or null user stops here after an optional trace line: no lookup, no
			// certificate work and no change to SecurityProperty.
			bool flag = str1 == null || String.instancehelper_equals(str1, "");
			if (flag)
			{
				bool flag2 = com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.capfDetailedTraceEnabled();
				if (flag2)
				{
					com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.capfDetailedTrace(new StringBuffer().append("JTAPIProperties.setSecurityPropertyForInstance: user name =").append(str1).append("TraceLevel= ").append(this.getSecurityTracelevel()).toString());
				}
			}
			else
			{
				// Looks up the entry for this exact user and instance, or the user's first entry
				// when str2 is "".
				Hashtable hashtable = this.getSecurityPropertyForInstance(str1, str2);
				bool flag4;
				bool flag3 = hashtable.isEmpty();
				if (flag3)
				{
					flag4 = false;
				}
				else
				{
					string text = (string)hashtable.@get("AuthCode");
					Boolean boolean = (Boolean)hashtable.@get("certificateStatus");
					Boolean boolean2 = (Boolean)hashtable.@get("FIPSCompliant");
					// Any mismatch forces an update. A stored entry with certificateStatus true
					// and AuthCode "" is current for a call passing "" with the same FIPS flag,
					// but a call passing "12345" differs and reinstalls.
					bool flag5 = !boolean.booleanValue() || !String.instancehelper_equals(text, str3) || (boolean2.booleanValue() ^ (num != 0));
					flag4 = !flag5;
				}
				bool flag6 = com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.capfDebugTraceEnabled();
				if (flag6)
				{
					com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.capfDebugTrace(new StringBuffer().append("JTAPIProperties.setSecurityPropertyForInstance: user name =").append(str1).append(" certificate update status=").append(flag4).toString());
				}
				try
				{
					// An empty certificate path falls back to configPath as is; a given path goes
					// through File.toURL().getFile() to URL form. Either way the platform
					// separator is then appended if missing, so file names can be joined directly
					// onto it.
					bool flag7 = str8 == null || String.instancehelper_equals(str8, "");
					if (flag7)
					{
						str8 = this.configPath;
					}
					else
					{
						File file = new File(str8);
						URL url = file.toURL();
						str8 = url.getFile();
					}
					bool flag8 = !String.instancehelper_endsWith(str8, java.lang.System.getProperty("file.separator"));
					if (flag8)
					{
						str8 = new StringBuffer().append(str8).append(java.lang.System.getProperty("file.separator")).toString();
					}
				}
				catch (System.Exception ex)
				{
					Exception ex2 = ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None);
					if (ex2 == null)
					{
						throw;
					}
					Exception ex3 = ex2;
					// A failure while building the path is logged and the path keeps whatever
					// value it had reached, so the steps below still run.
					com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.errorTrace(new StringBuffer().append("JTAPIProperties.setSecurityPropertyForInstance: caught exception updating certpath").append(ex3).toString());
					ex3.printStackTrace();
				}
				bool flag9 = flag4;
				if (flag9)
				{
					// The client key store is expected at certPath + "JtapiClientKeyStore-" + user
					// + "-" + instance, for example "/certs/JtapiClientKeyStore-user1-7"; a
					// missing file forces an update even for an otherwise current entry.
					string text2 = new StringBuffer().append(str8).append("JtapiClientKeyStore").append("-").append(str1).append("-").append(str2).toString();
					File file2 = new File(text2);
					bool flag10 = !file2.exists();
					if (flag10)
					{
						flag4 = false;
					}
				}
				bool flag11 = !flag4;
				if (flag11)
				{
					try
					{
						// Parameters are passed in a different order than received: str4 and str5
						// go to the TFTP slots and str6 and str7 to the CAPF slots, matching the
						// keys under which they are stored below.
						this.updateCertificate(str1, str2, str3, str4, str5, str6, str7, str8, str9, num != 0);
						flag4 = true;
						// After a successful update the stored AuthCode becomes empty; a failure
						// leaves the status false and keeps the AuthCode that was passed in.
						str3 = String.newhelper("");
					}
					catch (System.Exception ex4)
					{
						Exception ex5 = ByteCodeHelper.MapException<Exception>(ex4, ByteCodeHelper.MapFlags.None);
						if (ex5 == null)
						{
							throw;
						}
						Exception ex6 = ex5;
						com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.errorTrace(new StringBuffer().append("JTAPIProperties.setSecurityPropertyForInstance: caught exception").append(ex6).toString());
						ex6.printStackTrace();
					}
				}
				// The new entry maps str4 and str5 to TFTP and TFTPPort and str6 and str7 to CAPF
				// and CAPFPort, and records the security option from b1 and the FIPS flag from b2.
				Hashtable hashtable2 = new Hashtable();
				Boolean boolean3 = new Boolean(flag4);
				Boolean boolean4 = new Boolean(num != 0);
				Boolean boolean5 = new Boolean(num2 != 0);
				hashtable2.put(String.newhelper("certificateStatus"), boolean3);
				hashtable2.put(String.newhelper("user"), str1);
				hashtable2.put(String.newhelper("instanceID"), str2);
				hashtable2.put(String.newhelper("AuthCode"), str3);
				hashtable2.put(String.newhelper("CAPF"), str6);
				hashtable2.put(String.newhelper("CAPFPort"), str7);
				hashtable2.put(String.newhelper("TFTP"), str4);
				hashtable2.put(String.newhelper("TFTPPort"), str5);
				hashtable2.put(String.newhelper("CertPath"), str8);
				hashtable2.put(String.newhelper("securityOption"), boolean5);
				hashtable2.put(String.newhelper("FIPSCompliant"), boolean4);
				// Replaces the matching user-and-instance entry or appends a new one in
				// SecurityProperty; nothing is saved to disk here.
				this.parseAndSetSecurityParameters(hashtable2);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool getSecurityTraceEnable()
		{
			return this.getBooleanProperty("SecurityTraceEnabled", false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool getUseJavaConsoleTrace()
		{
			// Also read by setUseJavaConsoleTrace's counterpart logic in the CAPF trace setup to
			// pick the trace level.
			return this.getBooleanProperty("UseSystemDotOut", false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int getSecurityTracelevel()
		{
			// Zero when absent; the non-console trace path adds 3 to this value.
			return this.getIntProperty("SecurityTraceLevel", 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getTracePath()
		{
			return this.getStringProperty("TracePath");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getTraceDirectory()
		{
			return this.getStringProperty("Directory");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getFileNameBase()
		{
			return this.getStringProperty("FileNameBase");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getFileNameExtension()
		{
			return this.getStringProperty("FileNameExtension");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Hashtable getSecurityPropertyForInstance(string str1, string str2)
		{
			// Applies the user-and-instance matching of parseAndGetSecurityParameters to the
			// stored SecurityProperty.
			return this.parseAndGetSecurityParameters(this.getSecurityProperty(), str1, str2);
		}

		// Updates the server certificates first and then asks the CAPF service to install the
		// client certificate. IOException and UnknownHostException from either step reach the
		// caller unchanged; other failures are rethrown as a new Exception whose message ends in "
		// UpdateCertificate failed".
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"java.lang.Exception",
			"java.io.IOException",
			"java.net.UnknownHostException"
		})]
		public void updateCertificate(string str1, string str2, string str3, string str4, string str5, string str6, string str7, string str8, string str9, bool b)
		{
			int num = b ? 1 : 0;
			// The certificate path is normalised the same way as in
			// setSecurityPropertyForInstance, through URL form with the platform separator
			// appended.
			File file = new File(str8);
			URL url = file.toURL();
			str8 = url.getFile();
			bool flag = !String.instancehelper_endsWith(str8, java.lang.System.getProperty("file.separator"));
			if (flag)
			{
				str8 = new StringBuffer().append(str8).append(java.lang.System.getProperty("file.separator")).toString();
			}
			// Runs before the CAPF address check, so an empty CAPF address still downloads and
			// stores the server certificates before this method throws.
			this.updateServerCertificate(str1, str2, str4, str5, str6, str7, str8, str9, num != 0);
			bool flag2 = str6 != null && !String.instancehelper_equals(str6, "");
			if (flag2)
			{
				try
				{
					object eventHandler;
					if (num != 0)
					{
						// The event handler type follows the FIPS flag and is given str9, the same
						// string used as the key store password in updateServerCertificate.
						eventHandler = new com.calranex.services.CAPFClient.CAPFEventHandlerFIPS(str9);
					}
					else
					{
						eventHandler = new com.calranex.services.CAPFClient.CAPFEventHandler(str9);
					}
					bool flag3 = num != 0;
					com.calranex.services.CAPFClient.CAPFClient capfclient = com.calranex.services.CAPFClient.CAPFClientFactory.getCAPFClientInstance((com.calranex.services.CAPFClient.client.CAPFServerEv)eventHandler, flag3);
					capfclient.installCertificate(str1, str2, str3, str6, str7, str8, str9);
					com.calranex.services.CAPFClient.CAPFCertInstallStatus certInstallStatus = capfclient.getCertInstallStatus();
					bool flag4 = com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.capfDebugTraceEnabled();
					if (flag4)
					{
						com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.capfDebugTrace(new StringBuffer().append(" JTAPIProperties.updateCertificate  certStatus =").append(certInstallStatus.isSuccess()).append(" reason=").append(certInstallStatus.getReason()).toString());
					}
					bool flag5 = !certInstallStatus.isSuccess();
					if (flag5)
					{
						com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.errorTrace(new StringBuffer().append("JTAPIProperties.updateServerCert: throwing exception : Certificate update failed, reason= ").append(certInstallStatus.getReason()).toString());
						string text = new StringBuffer().append(" JTAPIProperties.updateCertificate : Certificate update failed, reason= ").append(certInstallStatus.getReason()).toString();
						// Thrown inside the try, so the catch below logs it and rethrows it
						// wrapped, adding " UpdateCertificate failed" after its text.
						throw new Exception(text);
					}
				}
				catch (System.Exception ex)
				{
					Exception ex2 = ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None);
					if (ex2 == null)
					{
						throw;
					}
					Exception ex3 = ex2;
					com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.errorTrace(new StringBuffer().append("updateCertificate: caught exception ").append(ex3).toString());
					com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.logException(ex3);
					// Network and host-lookup failures keep their own types so callers can tell
					// them from certificate failures.
					bool flag6 = ex3 is IOException;
					if (flag6)
					{
						throw ex3;
					}
					bool flag7 = ex3 is UnknownHostException;
					if (flag7)
					{
						throw ex3;
					}
					string text2 = new StringBuffer().append(ex3.toString()).append(" ").append("UpdateCertificate failed").toString();
					throw new Exception(text2);
				}
			}
			else
			{
				// Thrown outside the try, so this exception reaches the caller without the "
				// UpdateCertificate failed" wrapper.
				com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.errorTrace("JTAPIProperties.updateServerCert: throwing exception : CAPF Server Address String is invalid");
				string text3 = "CAPF server Address String is invalid";
				throw new Exception(text3);
			}
		}

		// Downloads a signed certificate list from the TFTP server str3:str4, parses its records
		// into a new key store, verifies the list's signature, then writes the store to disk. str5
		// is the CAPF host whose address names the list file, str7 the certificate directory, and
		// str8 the key store password, which also chooses between per-user and per-address store
		// names. With FIPS set, the work is handed to ServerCertDownloaderFIPS.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"java.lang.Exception",
			"java.io.IOException",
			"java.net.UnknownHostException"
		})]
		public void updateServerCertificate(string str1, string str2, string str3, string str4, string str5, string str6, string str7, string str8, bool b)
		{
			int num = b ? 1 : 0;
			File file = new File(str7);
			URL url = file.toURL();
			str7 = url.getFile();
			bool flag = !String.instancehelper_endsWith(str7, java.lang.System.getProperty("file.separator"));
			if (flag)
			{
				str7 = new StringBuffer().append(str7).append(java.lang.System.getProperty("file.separator")).toString();
			}
			bool flag2 = num != 0;
			if (flag2)
			{
				// In FIPS mode nothing below runs, including the TFTP address check.
				ServerCertDownloaderFIPS serverCertDownloaderFIPS = new ServerCertDownloaderFIPS();
				serverCertDownloaderFIPS.updateServerCertificate(str1, str2, str3, str4, str5, str6, str7, str8, num != 0);
				return;
			}
			bool flag3 = str3 != null && !String.instancehelper_equals(str3, "");
			// Thrown before the try, so this exception reaches the caller without the "
			// UpdateCertificate failed" wrapper.
			if (!flag3)
			{
				com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.errorTrace("updateServerCert: throwing exception : TFTP Server address String is invalid ");
				string text7 = "TFTP server address String is invalid";
				throw new Exception(text7);
			}
			FileInputStream ctlInput = null;
			FileInputStream keyStoreInput = null;
			FileOutputStream keyStoreOutput = null;
			int attempts = 0;
			int received = 0;
			InetAddress inetAddress = null;
			try
			{
				// Up to three download attempts; success sets attempts to 3 to leave the loop, and
				// the third failure rethrows. The log shows the count before it is incremented, so
				// the attempts are numbered 0, 1 and 2.
				while (attempts < 3)
				{
					com.calranex.services.TFTPClient.TFTPClient tftpclient = null;
					FileOutputStream ctlOutput = null;
					try
					{
						// A lookup failure for the CAPF host counts as one failed attempt, as does
						// a non-numeric TFTP port in the Integer parse below.
						inetAddress = InetAddress.getByName(str5);
						byte[] address = inetAddress.getAddress();
						// The requested file name is "CTLCAPF" followed by this text form of the
						// CAPF host's address bytes and ".tlv".
						string stringFromBytes = com.calranex.services.CAPFClient.util.BytePrinter.getStringFromBytes(address);
						string ctlFileName = new StringBuffer().append("CTLCAPF").append(stringFromBytes).append(".tlv").toString();
						// Each attempt overwrites the local copy CTLFile.tlv.sgn in the
						// certificate directory.
						ctlOutput = new FileOutputStream(new StringBuffer().append(str7).append("CTLFile.tlv.sgn").toString());
						if (com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.capfDebugTraceEnabled())
						{
							com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.capfDebugTrace(new StringBuffer().append(" CTL File Name for download =").append(ctlFileName).toString());
						}
						Integer integer = new Integer(str4);
						tftpclient = new com.calranex.services.TFTPClient.TFTPClient();
						tftpclient.open();
						// The returned count is kept so that an empty download can be rejected
						// after the loop.
						received = tftpclient.receiveFile(ctlFileName, 1, ctlOutput, str3, integer.intValue());
						ctlOutput.flush();
						ctlOutput.close();
						tftpclient.close();
					}
					catch (System.Exception ex)
					{
						Exception ex2 = ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None);
						if (ex2 == null)
						{
							throw;
						}
						if (ctlOutput != null)
						{
							ctlOutput.close();
						}
						if (tftpclient != null)
						{
							tftpclient.close();
						}
						com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.errorTrace(new StringBuffer().append("Caught exception").append(ex2).append(" Trying again Attempt #").append(attempts++).toString());
						com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.logException(ex2);
						if (attempts == 3)
						{
							throw ex2;
						}
						continue;
					}
					finally
					{
						if (ctlOutput != null)
						{
							ctlOutput.close();
						}
					}
					attempts = 3;
				}
				// A zero count means the last attempt received nothing, and this is treated as a
				// failure rather than an empty list.
				if (received == 0)
				{
					com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.errorTrace("CTL file received from TFTP Server has zero size");
					string text = "CTL File size is zero";
					throw new Exception(text);
				}
				ctlInput = new FileInputStream(new StringBuffer().append(str7).append("CTLFile.tlv.sgn").toString());
				com.calranex.services.CTLParser.SignedFile signedFile = new com.calranex.services.CTLParser.SignedFile(com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT);
				// The whole signed file is read first; ReadRecord then parses it from memory, and
				// getLoad yields the payload that holds the certificate records.
				signedFile.readAll(ctlInput);
				ByteArrayInputStream signedStream = new ByteArrayInputStream(signedFile.getAll());
				signedFile.ReadRecord(signedStream);
				byte[] payload = signedFile.getLoad();
				ByteArrayInputStream payloadStream = new ByteArrayInputStream(payload, 0, payload.Length);
				if (com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.capfDetailedTraceEnabled())
				{
					com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.capfDetailedTrace(new StringBuffer().append("Size of pay load: ").append(payload.Length).toString());
				}
				bool moreRecords = true;
				com.calranex.services.CTLParser.CTLRecord[] records = null;
				int recordCount = 0;
				// Reads records until ReadRecord returns false, growing the array by one slot and
				// copying the old slots each time, so the array ends with exactly recordCount
				// entries in file order.
				while (moreRecords)
				{
					com.calranex.services.CTLParser.CTLRecord ctlrecord = new com.calranex.services.CTLParser.CTLRecord(com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT);
					moreRecords = ctlrecord.ReadRecord(payloadStream);
					if (moreRecords)
					{
						recordCount++;
						com.calranex.services.CTLParser.CTLRecord[] previous = records;
						records = new com.calranex.services.CTLParser.CTLRecord[recordCount];
						if (previous != null)
						{
							java.lang.System.arraycopy(previous, 0, records, 0, recordCount - 1);
						}
						records[recordCount - 1] = ctlrecord;
					}
				}
				// With no records there is nothing to store or verify, and the method returns
				// normally without writing any key store.
				if (records != null)
				{
					string keyStorePath;
					// With a password the store is named per user and instance, for example
					// "JtapiServerKeyStore-user1-7"; without one it is named after the CAPF host's
					// numeric address.
					if (str8 != null && String.instancehelper_length(str8) != 0)
					{
						keyStorePath = new StringBuffer().append(str7).append("JtapiServerKeyStore").append("-").append(str1).append("-").append(str2).toString();
					}
					else
					{
						keyStorePath = new StringBuffer().append(str7).append("JtapiServerKeyStore").append("-").append(inetAddress.getHostAddress()).toString();
					}
					KeyStore keyStore = KeyStore.getInstance("JKS");
					// Loading from a null stream creates an empty JKS store; the same password
					// choice is repeated for the load, the existing-store read and the final store
					// call.
					keyStore.load(null, (str8 == null || String.instancehelper_length(str8) == 0) ? JTAPIProperties.defaultKeyStorePassword : String.instancehelper_toCharArray(str8));
					for (int i = 0; i < records.Length; i++)
					{
						X509Certificate cert = records[i].getCert();
						if (cert != null)
						{
							string certFileName = records[i].getExtractedFileName();
							// Each certificate is stored under its record's extracted file name,
							// so two records with the same name leave only the later certificate.
							keyStore.setCertificateEntry(certFileName, cert);
							if (com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.capfDetailedTraceEnabled())
							{
								com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.capfDetailedTrace(new StringBuffer().append(" CertFileName:").append(certFileName).toString());
								com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.capfDetailedTrace(cert.toString());
							}
						}
						else if (com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.capfDebugTraceEnabled())
						{
							com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.capfDebugTrace(" Record does not contain any certificate");
						}
					}
					File keyStoreFile = new File(keyStorePath);
					// The key store already on disk names the trusted signer; only the first
					// update, with none there yet, takes the signer from the list itself. One that
					// doesn't load fails the update.
					KeyStore trustedStore = keyStore;
					if (keyStoreFile.exists())
					{
						keyStoreInput = new FileInputStream(keyStoreFile);
						KeyStore existingStore = KeyStore.getInstance("JKS");
						existingStore.load(keyStoreInput, (str8 == null || String.instancehelper_length(str8) == 0) ? JTAPIProperties.defaultKeyStorePassword : String.instancehelper_toCharArray(str8));
						trustedStore = existingStore;
					}
					// The list names its signer by alias; that alias must exist in the trusted
					// store chosen above, and the list's signature must verify with it, before
					// anything is written.
					string certAlias = signedFile.getCertAlias();
					X509Certificate signer = (X509Certificate)trustedStore.getCertificate(certAlias);
					if (signer != null)
					{
						if (signedFile.verifySignature(signer))
						{
							if (com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.capfDebugTraceEnabled())
							{
								com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.capfDebugTrace("updateServerCert: SUCCESSFULLY verified Singature !!");
							}
						}
						else
						{
							com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.errorTrace("updateServerCert: couldn't verify Signature ");
							string text4 = " Couldn't verify Signature";
							throw new Exception(text4);
						}
					}
					else
					{
						com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.errorTrace("updateServerCert: couldn't get certificate in CTL file");
						string text5 = " Couldn't get certificate which signed CTL file in KeyStore";
						throw new Exception(text5);
					}
					// The new store replaces the file at keyStorePath and holds only the
					// certificates from this list.
					keyStoreOutput = new FileOutputStream(keyStorePath);
					keyStore.store(keyStoreOutput, (str8 == null || String.instancehelper_length(str8) == 0) ? JTAPIProperties.defaultKeyStorePassword : String.instancehelper_toCharArray(str8));
					keyStoreOutput.close();
				}
			}
			catch (System.Exception ex3)
			{
				Exception ex4 = ByteCodeHelper.MapException<Exception>(ex3, ByteCodeHelper.MapFlags.None);
				if (ex4 == null)
				{
					throw;
				}
				com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.errorTrace(new StringBuffer().append("updateServerCert: caught exception ").append(ex4).toString());
				com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.logException(ex4);
				// IOException and UnknownHostException, including a third failed download, keep
				// their types; anything else is rethrown wrapped with " UpdateCertificate failed".
				if (ex4 is IOException)
				{
					throw ex4;
				}
				if (ex4 is UnknownHostException)
				{
					throw ex4;
				}
				string text6 = new StringBuffer().append(ex4.toString()).append(" ").append("UpdateCertificate failed").toString();
				throw new Exception(text6);
			}
			finally
			{
				// All three streams are closed whether the method succeeds or fails; the output
				// stream may already be closed, and a second close does nothing harmful.
				if (ctlInput != null)
				{
					ctlInput.close();
				}
				if (keyStoreInput != null)
				{
					keyStoreInput.close();
				}
				if (keyStoreOutput != null)
				{
					keyStoreOutput.close();
				}
			}
		}

		// Rebuilds SecurityProperty from the table h. Every existing entry whose first two fields
		// equal h's user and instanceID is replaced by a record built from h. Other entries are
		// copied unchanged, and if none matched the new record is appended. Each entry ends in
		// ";", and the Boolean fields are written as "true" or "false" so that the parse methods
		// read them back.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void parseAndSetSecurityParameters(Hashtable h)
		{
			StringBuffer stringBuffer = new StringBuffer();
			string securityProperty = this.getSecurityProperty();
			string text = (string)h.@get("user");
			string text2 = (string)h.@get("instanceID");
			int num = 0;
			bool flag = securityProperty != null && !String.instancehelper_equals(securityProperty, "");
			if (flag)
			{
				StringTokenizer stringTokenizer = new StringTokenizer(securityProperty, ";");
				while (stringTokenizer.hasMoreTokens())
				{
					string text3 = stringTokenizer.nextToken();
					// Commas are not returned as tokens here, so only the first two non-empty
					// fields are compared.
					StringTokenizer stringTokenizer2 = new StringTokenizer(text3, ",");
					string text4 = null;
					string text5 = null;
					bool hasMoreElements = stringTokenizer2.hasMoreElements();
					if (hasMoreElements)
					{
						text4 = (string)stringTokenizer2.nextElement();
					}
					bool hasMoreElements2 = stringTokenizer2.hasMoreElements();
					if (hasMoreElements2)
					{
						text5 = (string)stringTokenizer2.nextElement();
					}
					bool flag2 = String.instancehelper_equals(text, text4) && String.instancehelper_equals(text2, text5);
					if (flag2)
					{
						stringBuffer.append(text);
						stringBuffer.append(",");
						stringBuffer.append(text2);
						stringBuffer.append(",");
						stringBuffer.append((string)h.@get("AuthCode"));
						stringBuffer.append(",");
						stringBuffer.append((string)h.@get("CAPF"));
						stringBuffer.append(",");
						stringBuffer.append((string)h.@get("CAPFPort"));
						stringBuffer.append(",");
						stringBuffer.append((string)h.@get("TFTP"));
						stringBuffer.append(",");
						stringBuffer.append((string)h.@get("TFTPPort"));
						stringBuffer.append(",");
						stringBuffer.append((string)h.@get("CertPath"));
						stringBuffer.append(",");
						Boolean boolean = (Boolean)h.@get("securityOption");
						stringBuffer.append(boolean.toString());
						stringBuffer.append(",");
						boolean = (Boolean)h.@get("certificateStatus");
						stringBuffer.append(boolean.toString());
						stringBuffer.append(",");
						boolean = (Boolean)h.@get("FIPSCompliant");
						stringBuffer.append(boolean.toString());
						stringBuffer.append(";");
						num = 1;
					}
					else
					{
						// Entries for other users or instances are kept verbatim, field for field,
						// in their original order.
						stringBuffer.append(text3);
						stringBuffer.append(";");
					}
				}
			}
			// For "u1,7,...;" and an h for user u2 and instance 8, nothing matches and the result
			// is "u1,7,...;" followed by the new u2 record and ";".
			bool flag3 = num == 0;
			if (flag3)
			{
				stringBuffer.append(text);
				stringBuffer.append(",");
				stringBuffer.append(text2);
				stringBuffer.append(",");
				stringBuffer.append((string)h.@get("AuthCode"));
				stringBuffer.append(",");
				stringBuffer.append((string)h.@get("CAPF"));
				stringBuffer.append(",");
				stringBuffer.append((string)h.@get("CAPFPort"));
				stringBuffer.append(",");
				stringBuffer.append((string)h.@get("TFTP"));
				stringBuffer.append(",");
				stringBuffer.append((string)h.@get("TFTPPort"));
				stringBuffer.append(",");
				stringBuffer.append((string)h.@get("CertPath"));
				stringBuffer.append(",");
				Boolean boolean = (Boolean)h.@get("securityOption");
				stringBuffer.append(boolean.toString());
				stringBuffer.append(",");
				boolean = (Boolean)h.@get("certificateStatus");
				stringBuffer.append(boolean.toString());
				stringBuffer.append(",");
				boolean = (Boolean)h.@get("FIPSCompliant");
				stringBuffer.append(boolean.toString());
				stringBuffer.append(";");
			}
			string str = stringBuffer.toString();
			this.setSecurityProperty(str);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setSecurityProperty(string str)
		{
			// Replaces the whole string in memory; it reaches jtapi.ini only when save is called.
			this.setStringProperty("SecurityProperty", str);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"java.lang.Exception",
			"java.io.IOException",
			"java.net.UnknownHostException"
		})]
		public void updateServerCertificate(string str1, string str2, string str3, string str4, string str5, string str6, string str7, string str8)
		{
			// Non-FIPS form of the full server-certificate update.
			this.updateServerCertificate(str1, str2, str3, str4, str5, str6, str7, str8, false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"java.lang.Exception",
			"java.io.IOException",
			"java.net.UnknownHostException"
		})]
		public void updateCertificate(string str1, string str2, string str3, string str4, string str5, string str6, string str7, string str8, string str9)
		{
			// Non-FIPS form of the full certificate update.
			this.updateCertificate(str1, str2, str3, str4, str5, str6, str7, str8, str9, false);
		}

		// Removes the per-instance server key store, the per-address server key store and the
		// client key store for a user and instance. str3 is resolved like the CAPF host in
		// updateServerCertificate so that the address-named file is found. Failures to convert the
		// path or resolve the host are logged, and the remaining deletions still run.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void deleteCertificates(string str1, string str2, string str3, string str4)
		{
			File file = new File(str4);
			try
			{
				URL url = file.toURL();
				// No separator is added here; the names below join directly onto the converted
				// path, which ends in "/" only when str4 names an existing directory.
				str4 = url.getFile();
			}
			catch (MalformedURLException ex)
			{
				com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.errorTrace(new StringBuffer().append("Caught exception").append(ex).toString());
				com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.logException(ex);
			}
			InetAddress inetAddress = null;
			try
			{
				inetAddress = InetAddress.getByName(str3);
			}
			catch (System.Exception ex2)
			{
				Exception ex3 = ByteCodeHelper.MapException<Exception>(ex2, ByteCodeHelper.MapFlags.None);
				if (ex3 == null)
				{
					throw;
				}
				com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.errorTrace(new StringBuffer().append("Caught exception").append(ex3).toString());
				com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.logException(ex3);
			}
			File instanceServerKeyStore = new File(new StringBuffer().append(str4).append("JtapiServerKeyStore").append("-").append(str1).append("-").append(str2).toString());
			if (inetAddress != null)
			{
				File addressServerKeyStore = new File(new StringBuffer().append(str4).append("JtapiServerKeyStore").append("-").append(inetAddress.getHostAddress()).toString());
				// The address-named store is deleted only when the host resolved; File.delete
				// results are not checked, so missing files are ignored.
				addressServerKeyStore.delete();
			}
			instanceServerKeyStore.delete();
			File clientKeyStore = new File(new StringBuffer().append(str4).append("JtapiClientKeyStore").append("-").append(str1).append("-").append(str2).toString());
			clientKeyStore.delete();
		}

		public string getJavaVendor()
		{
			return this.javaVendor;
		}

		public string getJavaVersion()
		{
			return this.javaVersion;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string[] getTraceNames()
		{
			// Always the built-in trace names after a load, because load rewrites the Traces list.
			return this.getStringArrayProperty("Traces");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setDebug(bool b)
		{
			int num = b ? 1 : 0;
			// Writes the DEBUG gate that getTraceValue applies to names on the Debugging list.
			this.setBooleanProperty(KEY_DEBUG, num != 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool getDebuggingValue(string str)
		{
			// Unlike getTraceValue, this returns the stored value without the DEBUG gate.
			return this.getBooleanProperty(str, false);
		}

		public Properties getMnemonicMap()
		{
			// Returns the same map instance on every call.
			return this.mnemonicMap;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool getUseFileTrace()
		{
			// Defaults to true when absent, matching the default written on a failed load.
			return this.getBooleanProperty("UseTraceFile", true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool getUseLogFileTraceWriteThread()
		{
			return this.getBooleanProperty("UseLogFileTraceWriteThread", true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool getUseSyslog()
		{
			return this.getBooleanProperty("UseSyslog", false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getSyslogCollector()
		{
			return this.getStringProperty("SyslogCollector");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int getSyslogCollectorUDPPort()
		{
			return this.getIntProperty("SyslogCollectorUDPPort", 514);
		}

		// Stores the text without the positive check of the int overload; the getter still returns
		// 514 when the text does not parse as an integer.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setSyslogCollectorUDPPort(string str)
		{
			this.setStringProperty("SyslogCollectorUDPPort", str);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool getPeriodicWakeupEnabled()
		{
			return this.getBooleanProperty("PeriodicWakeupEnabled", false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int getPeriodicWakeupInterval()
		{
			return this.getIntProperty("PeriodicWakeupInterval", 50);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool getQueueStatsEnabled()
		{
			return this.getBooleanProperty("QueueStatsEnabled", false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int getQueueSizeThreshold()
		{
			return this.getIntProperty("QueueSizeThreshold", 25);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool getUseSameDir()
		{
			return this.getBooleanProperty("UseSameDirectory", true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool getUseAlarmService()
		{
			return this.getBooleanProperty("UseAlarmService", false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getAlarmServiceHostname()
		{
			return this.getStringProperty("AlarmServiceHostname");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int getAlarmServicePort()
		{
			return this.getIntProperty("AlarmServicePort", 1444);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int getProviderRetryInterval()
		{
			return this.getIntProperty("ProviderRetryInterval", 30);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int getDesiredServerHeartbeatInterval()
		{
			return this.getIntProperty("DesiredServerHeartbeatInterval", 30);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int getRouteSelectTimeout()
		{
			return this.getIntProperty("RouteSelectTimeout", 5000);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setJTAPINotificationPort(int i)
		{
			this.setIntProperty("JTAPINotificationPort", (i > 0) ? i : 2789);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int getCMAssignedApplicationID()
		{
			return this.getIntProperty("CMAssignedAppID", 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getUseProgressAsDisconnectedCauses()
		{
			return this.getStringProperty("UseProgressAsDisconnectedDuringErrorEnabled");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int getApplicationPriority()
		{
			return this.getIntProperty("ApplicationPriority", 2);
		}

		public bool getDisableDeviceAutoRecovery()
		{
			// Fixed result, not read from the properties.
			return false;
		}

		public string getLinkUpAlarmMnemonic()
		{
			// The alarm mnemonics, parameter name and facility below are fixed strings, not read
			// from jtapi.ini.
			return "JtapiLinkUp";
		}

		public string getLinkDownAlarmMnemonic()
		{
			return "JtapiLinkDown";
		}

		public string getQueueSizeAlarmMnemonic()
		{
			return "EventQueueSize";
		}

		public string getAlarmParamName()
		{
			return "Description";
		}

		public string getFacility()
		{
			return "JTAPI";
		}

		public string getClientCertStore()
		{
			// Same prefix as the client key store files built in setSecurityPropertyForInstance
			// and deleteCertificates.
			return "JtapiClientKeyStore";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setSecurityTraceEnable(bool b)
		{
			int num = b ? 1 : 0;
			this.setBooleanProperty("SecurityTraceEnabled", num != 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setSecurityTracelevel(int i)
		{
			this.setIntProperty("SecurityTraceLevel", i);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Hashtable getSecurityPropertyForInstance()
		{
			// Takes the first stored security entry whatever its user or instance.
			return this.parseAndGetFirstSecurityParameters(this.getSecurityProperty());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setSecurityPropertyForInstance(string str1, string str2, string str3, string str4, string str5, string str6, string str7, string str8, bool b)
		{
			int num = b ? 1 : 0;
			// Same as the ten-argument overload with a null str9, which becomes the key store
			// password argument, so server key stores use the default password and per-address
			// names.
			this.setSecurityPropertyForInstance(str1, str2, str3, str4, str5, str6, str7, str8, num != 0, null);
		}

		// Applies the security trace settings to the CAPF client only when SecurityTraceEnabled is
		// set. The level is passed unchanged with console tracing on and raised by 3 otherwise,
		// and the file name base gets "Security" appended.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void enableCapfTrace()
		{
			if (this.getSecurityTraceEnable())
			{
				if (this.getUseJavaConsoleTrace())
				{
					com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.setTraceSettings(this.getSecurityTracelevel(), this.getTracePath(), this.getTraceDirectory(), new StringBuffer().append(this.getFileNameBase()).append("Security").toString(), this.getFileNameExtension(), this.getNumTraceFiles(), this.getTraceFileSize());
				}
				else
				{
					com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.setTraceSettings(this.getSecurityTracelevel() + 3, this.getTracePath(), this.getTraceDirectory(), new StringBuffer().append(this.getFileNameBase()).append("Security").toString(), this.getFileNameExtension(), this.getNumTraceFiles(), this.getTraceFileSize());
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"java.lang.Exception",
			"java.io.IOException",
			"java.net.UnknownHostException"
		})]
		public void updateServerCertificate(string str1, string str2, string str3, string str4, string str5)
		{
			// With no user, instance or password the server key store is named after the CAPF host
			// address and uses the default password. The five arguments map to the TFTP host, TFTP
			// port, CAPF host, CAPF port and certificate path.
			this.updateServerCertificate(null, null, str1, str2, str3, str4, str5, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"java.lang.Exception",
			"java.io.IOException",
			"java.net.UnknownHostException"
		})]
		public void updateCertificate(string str1, string str2, string str3, string str4, string str5, string str6, string str7, string str8)
		{
			// Passes a null ninth argument, which becomes the key store password and the CAPF
			// event handler argument.
			this.updateCertificate(str1, str2, str3, str4, str5, str6, str7, str8, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsCertificateUpdated(string str1, string str2)
		{
			Hashtable securityPropertyForInstance = this.getSecurityPropertyForInstance(str1, str2);
			Boolean @boolean = (Boolean)securityPropertyForInstance.@get("certificateStatus");
			// Returns false when no entry matches, because the table lookup then gives null.
			return @boolean != null && @boolean.booleanValue();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setProcessOfferingAfterNewcallevent(bool b)
		{
			int num = b ? 1 : 0;
			// The key text must stay identical to the one read by
			// getProcessOfferingAfterNewcallevent.
			this.setBooleanProperty("ProcessOfferringAfterNewcallEvent", num != 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setUpdateJtapiCalledWithOriginalCalled(bool b)
		{
			int num = b ? 1 : 0;
			this.setBooleanProperty("UpdateJtapiCalledWithOriginalCalled", num != 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setDiscConnBeforeCreatingInCPIC(bool b)
		{
			int num = b ? 1 : 0;
			this.setBooleanProperty("DiscConnBeforeCreatingInCPIC", num != 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool getCallSecurityStatusChangedEv()
		{
			return this.getBooleanProperty("EnableSecurityStatusChangedEv", false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setCallSecurityStatusChangedEv(bool b)
		{
			int num = b ? 1 : 0;
			this.setBooleanProperty("EnableSecurityStatusChangedEv", num != 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getLanguageTFTPServerIP()
		{
			return this.getStringProperty("LanguageTFTPServerIP");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setLanguageTFTPServerIP(string str)
		{
			this.setStringProperty("LanguageTFTPServerIP", str);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool getIgnoreFwdDestination()
		{
			return this.getBooleanProperty("ApplicationIgnoresFwdDestination", false);
		}

		// Drops every entry whose first two fields equal str1 and str2, keeps all others with
		// their ";" ending, and then deletes the related key store files. For example removing u1
		// and 7 from "u1,7,...;u2,8,...;" leaves "u2,8,...;". An empty or absent property becomes
		// "".
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void deleteSecurityPropertyForInstance(string str1, string str2, string str3, string str4)
		{
			StringBuffer stringBuffer = new StringBuffer();
			string securityProperty = this.getSecurityProperty();
			bool flag = securityProperty != null && !String.instancehelper_equals(securityProperty, "");
			if (flag)
			{
				StringTokenizer stringTokenizer = new StringTokenizer(securityProperty, ";");
				while (stringTokenizer.hasMoreTokens())
				{
					string text = stringTokenizer.nextToken();
					StringTokenizer stringTokenizer2 = new StringTokenizer(text, ",");
					string text2 = null;
					string text3 = null;
					bool flag2 = stringTokenizer2.hasMoreElements();
					if (flag2)
					{
						text2 = (string)stringTokenizer2.nextElement();
					}
					bool flag3 = stringTokenizer2.hasMoreElements();
					if (flag3)
					{
						text3 = (string)stringTokenizer2.nextElement();
					}
					// An entry is kept if either its user or its instance differs, so other
					// instances of the same user survive.
					bool flag4 = !String.instancehelper_equals(str1, text2) || !String.instancehelper_equals(str2, text3);
					if (flag4)
					{
						stringBuffer.append(text);
						stringBuffer.append(";");
					}
				}
			}
			string str5 = stringBuffer.toString();
			this.setSecurityProperty(str5);
			this.deleteCertificates(str1, str2, str3, str4);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int getProviderOpenRetryAttempts()
		{
			return this.getIntProperty("ProviderOpenRetryAttempts", 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setProviderOpenRetryAttempts(int i)
		{
			// Negative values are stored as 0, which is also the getter default.
			this.setIntProperty("ProviderOpenRetryAttempts", (i >= 0) ? i : 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int getJavaSocketConnectTimeout()
		{
			// Returns 15 only when the key is absent; a stored 0 from setJavaSocketConnectTimeout
			// is returned as 0.
			return this.getIntProperty("JavaSocketConnectTimeout", 15);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int getCallRedirectResponseTimeout()
		{
			return this.getIntProperty("CtiRedirectRequestTimeout", 120);
		}

		// Fills the default lists used by load and the default key store password; these run once,
		// before any instance is built.
		static JTAPIProperties()
		{
			JTAPIProperties.defaultServices = new string[0];
			JTAPIProperties.defaultTraceNames = new string[]
			{
				KEY_WARNING,
				KEY_INFORMATIONAL,
				KEY_DEBUG
			};
			JTAPIProperties.defaultDebuggingNames = new string[]
			{
				KEY_JTAPI_DEBUGGING,
				KEY_JTAPIIMPL_DEBUGGING,
				KEY_CTI_DEBUGGING,
				KEY_CTIIMPL_DEBUGGING,
				KEY_PROTOCOL_DEBUGGING,
				KEY_MISC_DEBUGGING
			};
			JTAPIProperties.defaultKeyStorePassword = String.instancehelper_toCharArray("<KEYSTORE_PASSWORD>");
		}
	}
}
