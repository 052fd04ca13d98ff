using System.Runtime.CompilerServices;
using IKVM.Runtime;
using com.calranex.jtapi;
using java.awt;
using java.awt.@event;
using java.io;
using java.lang;
using java.net;
using java.util;
using javax.swing;
using javax.swing.text;

namespace com.calranex.services.jtprefs
{
	public partial class jtprefsFrame : JFrame
	{
		/// <summary>
		/// Copies every control into dex, writes the properties file, notifies a running client and
		/// then exits the process. Any parse failure leaves the window open with an error dialog.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void deleteSecurityPropertyForInstance()
		{
			try
			{
				int num = 0;
				while (true)
				{
					if (num >= dfl.Length)
					{
						break;
					}
					dex.setTraceValue(dfl[num], ((AbstractButton)dfj[num]).isSelected());
					num++;
				}
				num = 0;
				while (true)
				{
					if (num >= dfm.Length)
					{
						break;
					}
					dex.setDebuggingValue(dfm[num], ((AbstractButton)dfh[num]).isSelected());
					num++;
				}
				num = 0;
				while (true)
				{
					if (num >= 10)
					{
						break;
					}
					// Only the first 10 service slots are checked; any entry shorter than 7
					// characters is blanked so it is stored as empty rather than as a partial
					// value. dfk must hold at least 10 entries or this loop throws.
					if (String.instancehelper_length(dfk[num]) < 7)
					{
						dfk[num] = "";
					}
					num++;
				}
				dex.setServices(dfk);
				dex.setUseJavaConsoleTrace(((AbstractButton)dgp).isSelected());
				dex.setUseFileTrace(((AbstractButton)dgn).isSelected());
				// The field is read in megabytes and stored in bytes, so "5" becomes 5 * 1024 *
				// 1024 = 5242880. Non-numeric text throws here, which skips the save and shows the
				// error dialog.
				dex.setTraceFileSize(Integer.parseInt(((JTextComponent)load).getText(), 10) * 1024 * 1024);
				// The trace file count is clamped to the range 2..1000: "0" is stored as 2 and
				// "5000" as 1000.
				if (Integer.parseInt(((JTextComponent)length).getText(), 10) > 1000)
				{
					dex.setNumTraceFiles(1000);
				}
				else if (Integer.parseInt(((JTextComponent)length).getText(), 10) < 2)
				{
					dex.setNumTraceFiles(2);
				}
				else
				{
					dex.setNumTraceFiles(Integer.parseInt(((JTextComponent)length).getText(), 10));
				}
				dex.setUseSameDir(((AbstractButton)dgo).isSelected());
				dex.setTracePath(((JTextComponent)ipady).getText());
				dex.setTraceDirectory(((JTextComponent)isEmpty).getText());
				dex.setFileNameBase(((JTextComponent)isSelected).getText());
				dex.setFileNameExtension(((JTextComponent)lastIndexOf).getText());
				dex.setUseSyslog(((AbstractButton)dgm).isSelected());
				dex.setSyslogCollector(((JTextComponent)insets).getText());
				dex.setSyslogCollectorUDPPort(((JTextComponent)ipadx).getText());
				dex.setJtapiPostConditionTimeout(Integer.parseInt(((JTextComponent)@out).getText()));
				dex.setUseProgressAsDisconnectedCauses(((JTextComponent)printStackTrace).getText());
				dex.setLanguageTFTPServerIP(((JTextComponent)setProviderOpenRequestTimeout).getText());
				getProviderRetryInterval();
				getQueueSizeThreshold();
				getProviderOpenRequestTimeout();
				// The notification port is written back with its own current value, so it is kept
				// in the saved settings unchanged.
				dex.setJTAPINotificationPort(dex.getJTAPINotificationPort());
				StringBuffer stringBuffer = new StringBuffer();
				Properties properties = java.lang.System.getProperties();
				stringBuffer.append(properties.getProperty("os.name"));
				// The save location depends on os.name: on Windows the path is used as given, on
				// Linux or SunOS it is prefixed with "/". On any other OS nothing is saved here.
				if (String.instancehelper_indexOf(stringBuffer.toString(), "Windows") != -1)
				{
					dex.save(dey);
					java.lang.System.@out.println(new StringBuffer().append("Properties Saved in ").append(dey).toString());
				}
				else if (String.instancehelper_indexOf(stringBuffer.toString(), "Linux") != -1 || String.instancehelper_indexOf(stringBuffer.toString(), "SunOS") != -1)
				{
					dex.save(new StringBuffer().append("/").append(dey).toString());
					java.lang.System.@out.println(new StringBuffer().append("Properties Saved in /").append(dey).toString());
				}
				// The saves above happen before these calls, and the process exits right after
				// them, so the dialog closes only when every parse in this method succeeded.
				getPeriodicWakeupEnabled();
				equals();
				getProperty();
				java.lang.System.exit(0);
			}
			catch (global::System.Exception ex)
			{
				// Only exceptions that map to a Java Exception are reported to the user; anything
				// else is rethrown.
				Exception e = ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None);
				if (e == null)
				{
					throw;
				}
				java.lang.System.@out.println(new StringBuffer().append("caught exception ").append(Throwable.instancehelper_toString(e)).toString());
				string @string = dff.getString("KEY_ERROR_DATA");
				string string2 = dff.getString("KEY_WARNING");
				JOptionPane.showMessageDialog(null, @string, string2, 0);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void getQueueStatsEnabled()
		{
			string @string = dff.getString("KEY_LANGUAGE");
			// Nothing is rebuilt when the selected language already matches the current one.
			if (!String.instancehelper_equalsIgnoreCase(@string, Object.instancehelper_toString(dgq.getSelectedItem())))
			{
				int num = 0;
				while (true)
				{
					if (num >= dfl.Length)
					{
						break;
					}
					// The checkbox states are kept in dfp and dfq before the boxes are removed, so
					// the rebuilt boxes in the new language keep the user's choices.
					dfp[num] = ((AbstractButton)dfj[num]).isSelected();
					((Container)dhe).remove((Component)dfj[num]);
					dfl[num] = "";
					num++;
				}
				num = 0;
				while (true)
				{
					if (num >= dfm.Length)
					{
						break;
					}
					dfq[num] = ((AbstractButton)dfh[num]).isSelected();
					((Container)dhf).remove((Component)dfh[num]);
					dfm[num] = "";
					num++;
				}
				@string = Object.instancehelper_toString(dgq.getSelectedItem());
				dfc = dgq.getSelectedIndex();
				// The new language is saved before the trace names and labels are reloaded, so the
				// reload below uses the selected language.
				dff.setLanguage(@string);
				dff.save();
				getJtapiPostConditionTimeout();
				getRouteSelectTimeout();
				dfl = dex.getTraceNames();
				num = 0;
				while (true)
				{
					if (num >= dfl.Length)
					{
						break;
					}
					dfi.gridy = num;
					JCheckBox[] array = dfj;
					int num2 = num;
					array[num2] = new JCheckBox(dfd[num]);
					((AbstractButton)dfj[num]).setSelected(dfp[num]);
					((JComponent)dfj[num]).setBackground(new Color(255, 255, 255));
					((Container)dhe).add((Component)dfj[num], (object)dfi);
					// The debug sub-options are recreated only under the trace entry whose label
					// equals the localized KEY_DEBUG text. They are enabled only while that entry
					// is checked.
					if (String.instancehelper_equals(dfd[num], (object)dff.getString("KEY_DEBUG")))
					{
						dez = num;
						dfm = dex.getDebuggingNames();
						dfh = new JCheckBox[dfm.Length];
						((AbstractButton)dfj[dez]).setSelected(dfp[num]);
						int num3 = 0;
						while (true)
						{
							if (num3 >= dfm.Length)
							{
								break;
							}
							dfg.gridy = num3;
							JCheckBox[] array2 = dfh;
							int num4 = num3;
							array2[num4] = new JCheckBox(dfe[num3]);
							((JComponent)dfh[num3]).setBackground(new Color(255, 255, 255));
							((AbstractButton)dfh[num3]).setEnabled(dfp[dez]);
							((AbstractButton)dfh[num3]).setSelected(dfq[num3]);
							((Container)dhf).add((Component)dfh[num3], (object)dfg);
							num3++;
						}
					}
					num++;
				}
				((AbstractButton)dfj[dez]).addItemListener((ItemListener)new dr(this));
				// Security trace levels are cleared so they can be refilled in the new language.
				setMaximumSize.removeAllItems();
				getID();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void getProviderRetryInterval()
		{
			// Each value is parsed, set, read back and set again, so whatever dex stores after its
			// own handling is what is written. A value of -1 leaves the stored setting unchanged.
			int num = (((AbstractButton)dgj).isSelected() ? 1 : 0);
			dex.setPeriodicWakeupEnabled(num != 0);
			int num2;
			if (num != 0)
			{
				num2 = Integer.parseInt(((JTextComponent)parseInt).getText());
				if (num2 != -1)
				{
					dex.setPeriodicWakeupInterval(num2);
					num2 = dex.getPeriodicWakeupInterval();
					dex.setPeriodicWakeupInterval(num2);
				}
			}
			num = (((AbstractButton)dgk).isSelected() ? 1 : 0);
			dex.setQueueStatsEnabled(num != 0);
			if (num != 0)
			{
				// The queue threshold and the periodic wakeup interval are read only when their
				// checkbox is on. When it is off, only the disabled flag is stored.
				num2 = Integer.parseInt(((JTextComponent)println).getText(), 10);
				if (num2 != -1)
				{
					dex.setQueueSizeThreshold(num2);
					num2 = dex.getQueueSizeThreshold();
					dex.setQueueSizeThreshold(num2);
				}
			}
			num2 = Integer.parseInt(((JTextComponent)read).getText());
			if (num2 != -1)
			{
				dex.setCtiRequestTimeout(num2);
				num2 = dex.getCtiRequestTimeout();
				dex.setCtiRequestTimeout(num2);
			}
			num2 = Integer.parseInt(((JTextComponent)@remove).getText());
			if (num2 != -1)
			{
				dex.setProviderOpenRequestTimeout(num2);
				num2 = dex.getProviderOpenRequestTimeout();
				dex.setProviderOpenRequestTimeout(num2);
			}
			num2 = Integer.parseInt(((JTextComponent)removeAllItems).getText());
			if (num2 != -1)
			{
				dex.setProviderRetryInterval(num2);
				num2 = dex.getProviderRetryInterval();
				dex.setProviderRetryInterval(num2);
			}
			num2 = Integer.parseInt(((JTextComponent)replaceAll).getText());
			if (num2 != -1)
			{
				dex.setDesiredServerHeartbeatInterval(num2);
				num2 = dex.getDesiredServerHeartbeatInterval();
				dex.setDesiredServerHeartbeatInterval(num2);
			}
			num2 = Integer.parseInt(((JTextComponent)save).getText());
			if (num2 != -1)
			{
				dex.setRouteSelectTimeout(num2);
				num2 = dex.getRouteSelectTimeout();
				dex.setRouteSelectTimeout(num2);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void getQueueSizeThreshold()
		{
			int num = (((AbstractButton)dgl).isSelected() ? 1 : 0);
			dex.setUseAlarmService(num != 0);
			// With the alarm service off, the port and host fields are not read, so invalid text
			// there cannot cause an error.
			if (num == 0)
			{
				return;
			}
			int num2 = Integer.parseInt(((JTextComponent)insertItemAt).getText());
			if (num2 != -1)
			{
				dex.setAlarmServicePort(num2);
				num2 = dex.getAlarmServicePort();
				dex.setAlarmServicePort(num2);
			}
			string text = ((JTextComponent)setAlarmServiceHostname).getText();
			dex.setAlarmServiceHostname(text);
			text = dex.getAlarmServiceHostname();
			// The hostname is written again only when the read-back value is non-null.
			if (text != null)
			{
				dex.setAlarmServiceHostname(text);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void getProviderOpenRequestTimeout()
		{
			dex.setSecurityTraceEnable(((AbstractButton)setMinimumSize).isSelected());
			java.lang.System.@out.println(new StringBuffer().append("saving security enabled setting setting=").append(((AbstractButton)setMinimumSize).isSelected()).toString());
			// The trace level is stored as its index in the combo box, so the order of the items
			// is significant.
			dex.setSecurityTracelevel(setMaximumSize.getSelectedIndex());
			java.lang.System.@out.println(new StringBuffer().append("saving security enabled setting value=").append(setMaximumSize.getSelectedIndex()).toString());
			int num = (((AbstractButton)setAlignmentX).isSelected() ? 1 : 0);
			string text = ((JTextComponent)setCtiRequestTimeout).getText();
			string text2 = ((JTextComponent)setDebuggingValue).getText();
			string text3 = ((JTextComponent)setDesiredServerHeartbeatInterval).getText();
			string text4 = ((JTextComponent)setDisabledTextColor).getText();
			string text5 = ((JTextComponent)setEditable).getText();
			string text6 = ((JTextComponent)setEnabled).getText();
			string text7 = ((JTextComponent)setFileNameBase).getText();
			string text8 = ((JTextComponent)setNumTraceFiles).getText();
			string text9 = ((JTextComponent)setPeriodicWakeupInterval).getText();
			int num2 = (((AbstractButton)setAlignmentY).isSelected() ? 1 : 0);
			// The argument order differs from the order the fields are read in; for example text9
			// comes fifth. Keep it aligned with the parameter list of
			// setSecurityPropertyForInstance.
			dex.setSecurityPropertyForInstance(text, text2, text3, text4, text9, text5, text8, text6, num != 0, text7, num2 != 0);
		}

		/// <summary>
		/// Writes the properties file using the same OS-dependent path rule as the full save.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void equals()
		{
			StringBuffer stringBuffer = new StringBuffer();
			Properties properties = java.lang.System.getProperties();
			stringBuffer.append(properties.getProperty("os.name"));
			if (String.instancehelper_indexOf(stringBuffer.toString(), "Windows") != -1)
			{
				dex.save(dey);
				java.lang.System.@out.println(new StringBuffer().append("Properties Saved in ").append(dey).toString());
			}
			else if (String.instancehelper_indexOf(stringBuffer.toString(), "Linux") != -1 || String.instancehelper_indexOf(stringBuffer.toString(), "SunOS") != -1)
			{
				dex.save(new StringBuffer().append("/").append(dey).toString());
				java.lang.System.@out.println(new StringBuffer().append("Properties Saved in /").append(dey).toString());
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void getProperty()
		{
			int jTAPINotificationPort = dex.getJTAPINotificationPort();
			Socket socket = null;
			OutputStream outputStream = null;
			// A port of zero or less means no client is listening, so no connection is attempted.
			if (jTAPINotificationPort <= 0)
			{
				return;
			}
			try
			{
				socket = new Socket("localhost", jTAPINotificationPort);
				outputStream = socket.getOutputStream();
				// The client is sent only the marker "jtpref"; it is expected to reread the saved
				// file itself.
				outputStream.write(String.instancehelper_getBytes("jtpref"));
				outputStream.flush();
			}
			catch (global::System.Exception ex)
			{
				Exception e = ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None);
				if (e == null)
				{
					throw;
				}
				// A failed connection is only logged, because the settings are already saved at
				// this point.
				java.lang.System.@out.println(new StringBuffer().append("Unable to contact JTAPI exception occured:").append((object)e).toString());
			}
			finally
			{
				try
				{
					if (socket != null)
					{
						socket.close();
					}
					if (outputStream != null)
					{
						outputStream.close();
					}
				}
				catch (global::System.Exception ex2)
				{
					Exception e2 = ByteCodeHelper.MapException<Exception>(ex2, ByteCodeHelper.MapFlags.None);
					if (e2 == null)
					{
						throw;
					}
					java.lang.System.@out.println(new StringBuffer().append("Exception occured during closing socket:").append((object)e2).toString());
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void getSource()
		{
			dz dz2 = new dz(this, dex.getLanguageTFTPServerIP(), this);
			dz2.tryUploadingLocale(true, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void getSyslogCollector()
		{
			// The instance is identified by these four fields. The properties file is rewritten
			// after the delete, so the removal persists.
			string text = ((JTextComponent)setCtiRequestTimeout).getText();
			string text2 = ((JTextComponent)setDebuggingValue).getText();
			string text3 = ((JTextComponent)setEditable).getText();
			string text4 = ((JTextComponent)setEnabled).getText();
			dex.deleteSecurityPropertyForInstance(text, text2, text3, text4);
			equals();
			getNumTraceFiles();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void getSyslogCollectorUDPPort()
		{
			// Security values are stored and saved before getOutputStream runs, so it works with
			// what was just written.
			getProviderOpenRequestTimeout();
			equals();
			string text = ((JTextComponent)setCtiRequestTimeout).getText();
			string text2 = ((JTextComponent)setDebuggingValue).getText();
			getOutputStream(text, text2);
		}
	}
}
