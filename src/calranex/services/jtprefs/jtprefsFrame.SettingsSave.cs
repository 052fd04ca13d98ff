/*
 * Gathers values from a Swing preferences window into the shared jtapiProperties object, writes
 * them to a file whose location depends on the operating system, and sends a short message to a
 * local TCP port. The main save path reads the trace and debug checkboxes, the service list and
 * the trace fields, then hands off to helpers for timers, the alarm service and security settings,
 * saves, notifies and exits. A separate path rebuilds the trace and debug checkboxes when the
 * selected language differs from the stored one, keeping their checked states. Other helpers
 * delete or show a per-instance security entry and save after each change. All helpers share the
 * form's fields and jtapiProperties, and parse failures in them propagate to whichever caller
 * catches them.
 */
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
		/// Copies every control into jtapiProperties, writes the properties file, notifies a running client and
		/// then exits the process. Any parse failure leaves the window open with an error dialog.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void deleteSecurityPropertyForInstance()
		{
			// Everything in the try shares one handler. A non-numeric field makes Integer.parseInt
			// throw, so the dialog appears and the exit is skipped, but setters that already ran
			// have changed jtapiProperties in memory.
			try
			{
				int num = 0;
				while (true)
				{
					if (num >= stringArray4.Length)
					{
						break;
					}
					// traceCheckBoxes and debugCheckBoxes are indexed in step with stringArray4
					// and stringArray5, so each box array must be at least as long as its name
					// array.
					jtapiProperties.setTraceValue(stringArray4[num], ((AbstractButton)traceCheckBoxes[num]).isSelected());
					num++;
				}
				num = 0;
				while (true)
				{
					if (num >= stringArray5.Length)
					{
						break;
					}
					jtapiProperties.setDebuggingValue(stringArray5[num], ((AbstractButton)debugCheckBoxes[num]).isSelected());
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
					// value. stringArray3 must hold at least 10 entries or this loop throws.
					if (String.instancehelper_length(stringArray3[num]) < 7)
					{
						stringArray3[num] = "";
					}
					num++;
				}
				jtapiProperties.setServices(stringArray3);
				jtapiProperties.setUseJavaConsoleTrace(((AbstractButton)checkBox7).isSelected());
				jtapiProperties.setUseFileTrace(((AbstractButton)checkBox5).isSelected());
				// The field holds megabytes, so "5" becomes 5 * 1024 * 1024 = 5242880 bytes.
				// Inputs above 2047 do not fit in an int after this multiplication.
				jtapiProperties.setTraceFileSize(Integer.parseInt(((JTextComponent)textField39).getText(), 10) * 1024 * 1024);
				// The count is clamped to 2..1000: 1500 stores 1000, 0 stores 2 and 5 stores 5.
				// The text is parsed again for each comparison.
				if (Integer.parseInt(((JTextComponent)textField38).getText(), 10) > 1000)
				{
					jtapiProperties.setNumTraceFiles(1000);
				}
				else if (Integer.parseInt(((JTextComponent)textField38).getText(), 10) < 2)
				{
					jtapiProperties.setNumTraceFiles(2);
				}
				else
				{
					jtapiProperties.setNumTraceFiles(Integer.parseInt(((JTextComponent)textField38).getText(), 10));
				}
				jtapiProperties.setUseSameDir(((AbstractButton)checkBox6).isSelected());
				jtapiProperties.setTracePath(((JTextComponent)textField34).getText());
				jtapiProperties.setTraceDirectory(((JTextComponent)textField35).getText());
				jtapiProperties.setFileNameBase(((JTextComponent)textField36).getText());
				jtapiProperties.setFileNameExtension(((JTextComponent)textField37).getText());
				jtapiProperties.setUseSyslog(((AbstractButton)checkBox4).isSelected());
				jtapiProperties.setSyslogCollector(((JTextComponent)textField32).getText());
				jtapiProperties.setSyslogCollectorUDPPort(((JTextComponent)textField33).getText());
				jtapiProperties.setJtapiPostConditionTimeout(Integer.parseInt(((JTextComponent)textField40).getText()));
				jtapiProperties.setUseProgressAsDisconnectedCauses(((JTextComponent)textField42).getText());
				jtapiProperties.setLanguageTFTPServerIP(((JTextComponent)textField62).getText());
				// These helpers add timer, alarm-service and security values to jtapiProperties,
				// and their parse failures land in this method's catch.
				getProviderRetryInterval();
				getQueueSizeThreshold();
				getProviderOpenRequestTimeout();
				// Sets the notification port to the value it already holds.
				jtapiProperties.setJTAPINotificationPort(jtapiProperties.getJTAPINotificationPort());
				StringBuffer stringBuffer = new StringBuffer();
				Properties properties = java.lang.System.getProperties();
				stringBuffer.append(properties.getProperty("os.name"));
				// A save happens only when os.name contains Windows, Linux or SunOS. Windows uses
				// stringValue1 as given, Linux and SunOS put "/" in front of it, and any other
				// system writes nothing here.
				if (String.instancehelper_indexOf(stringBuffer.toString(), "Windows") != -1)
				{
					jtapiProperties.save(stringValue1);
					java.lang.System.@out.println(new StringBuffer().append("Properties Saved in ").append(stringValue1).toString());
				}
				else if (String.instancehelper_indexOf(stringBuffer.toString(), "Linux") != -1 || String.instancehelper_indexOf(stringBuffer.toString(), "SunOS") != -1)
				{
					jtapiProperties.save(new StringBuffer().append("/").append(stringValue1).toString());
					java.lang.System.@out.println(new StringBuffer().append("Properties Saved in /").append(stringValue1).toString());
				}
				getPeriodicWakeupEnabled();
				// equals() repeats the same OS-dependent save, and getProperty then writes to a
				// port on localhost. exit(0) ends the process, so nothing after it runs.
				equals();
				getProperty();
				java.lang.System.exit(0);
			}
			catch (global::System.Exception ex)
			{
				// Only exceptions that map to java.lang.Exception are handled here, and anything
				// else is rethrown unchanged.
				Exception e = ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None);
				if (e == null)
				{
					throw;
				}
				java.lang.System.@out.println(new StringBuffer().append("caught exception ").append(Throwable.instancehelper_toString(e)).toString());
				// The dialog text and title come from localeProperties, so they follow the current
				// language. Message type 0 is JOptionPane.ERROR_MESSAGE.
				string @string = localeProperties.getString("KEY_ERROR_DATA");
				string string2 = localeProperties.getString("KEY_WARNING");
				JOptionPane.showMessageDialog(null, @string, string2, 0);
			}
		}

		/// <summary>
		/// Rebuilds the trace and debug checkboxes in a new language, but only when the combo box
		/// selection differs, ignoring case, from the stored KEY_LANGUAGE value. If the two match,
		/// nothing changes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void getQueueStatsEnabled()
		{
			string @string = localeProperties.getString("KEY_LANGUAGE");
			if (!String.instancehelper_equalsIgnoreCase(@string, Object.instancehelper_toString(comboBox1.getSelectedItem())))
			{
				int num = 0;
				while (true)
				{
					if (num >= stringArray4.Length)
					{
						break;
					}
					// The checkbox states are kept in boolArray1 and boolArray2 before the boxes are removed, so
					// the rebuilt boxes in the new language keep the user's choices.
					boolArray1[num] = ((AbstractButton)traceCheckBoxes[num]).isSelected();
					((Container)panel7).remove((Component)traceCheckBoxes[num]);
					// Names are blanked here and replaced from jtapiProperties once the new
					// language is saved.
					stringArray4[num] = "";
					num++;
				}
				num = 0;
				while (true)
				{
					if (num >= stringArray5.Length)
					{
						break;
					}
					boolArray2[num] = ((AbstractButton)debugCheckBoxes[num]).isSelected();
					((Container)panel8).remove((Component)debugCheckBoxes[num]);
					stringArray5[num] = "";
					num++;
				}
				@string = Object.instancehelper_toString(comboBox1.getSelectedItem());
				// intValue3 keeps the chosen index, and the language is saved to localeProperties
				// before the checkboxes are rebuilt.
				intValue3 = comboBox1.getSelectedIndex();
				localeProperties.setLanguage(@string);
				localeProperties.save();
				getJtapiPostConditionTimeout();
				getRouteSelectTimeout();
				stringArray4 = jtapiProperties.getTraceNames();
				num = 0;
				while (true)
				{
					if (num >= stringArray4.Length)
					{
						break;
					}
					constraints2.gridy = num;
					JCheckBox[] array = traceCheckBoxes;
					int num2 = num;
					// Labels come from stringArray1, indexed the same as stringArray4. boolArray1
					// must be at least as long as the new trace name list, and traceCheckBoxes is
					// reused, not reallocated.
					array[num2] = new JCheckBox(stringArray1[num]);
					((AbstractButton)traceCheckBoxes[num]).setSelected(boolArray1[num]);
					((JComponent)traceCheckBoxes[num]).setBackground(new Color(255, 255, 255));
					((Container)panel7).add((Component)traceCheckBoxes[num], (object)constraints2);
					// The trace box whose label equals the localized KEY_DEBUG text is the parent
					// of the debug boxes. Its index goes to traceIndex, and the debug array is
					// reallocated to the new count of debug names.
					if (String.instancehelper_equals(stringArray1[num], (object)localeProperties.getString("KEY_DEBUG")))
					{
						traceIndex = num;
						stringArray5 = jtapiProperties.getDebuggingNames();
						debugCheckBoxes = new JCheckBox[stringArray5.Length];
						((AbstractButton)traceCheckBoxes[traceIndex]).setSelected(boolArray1[num]);
						int num3 = 0;
						while (true)
						{
							if (num3 >= stringArray5.Length)
							{
								break;
							}
							constraints1.gridy = num3;
							JCheckBox[] array2 = debugCheckBoxes;
							int num4 = num3;
							array2[num4] = new JCheckBox(stringArray2[num3]);
							((JComponent)debugCheckBoxes[num3]).setBackground(new Color(255, 255, 255));
							((AbstractButton)debugCheckBoxes[num3]).setEnabled(boolArray1[traceIndex]);
							((AbstractButton)debugCheckBoxes[num3]).setSelected(boolArray2[num3]);
							((Container)panel8).add((Component)debugCheckBoxes[num3], (object)constraints1);
							num3++;
						}
					}
					num++;
				}
				((AbstractButton)traceCheckBoxes[traceIndex]).addItemListener((ItemListener)new RebuiltDebugCheckBoxItemListener(this));
				// comboBox2, whose selected index is stored as the security trace level elsewhere
				// in this file, is emptied here.
				comboBox2.removeAllItems();
				getID();
			}
		}

		/// <summary>
		/// Stores periodic wakeup, queue stats and four timeout values. The wakeup interval and
		/// queue threshold are read only when their checkbox is ticked; otherwise only the enabled
		/// flag is stored and the text is not parsed. Non-numeric text throws out to the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void getProviderRetryInterval()
		{
			// Each value is parsed, set, read back and set again, so whatever jtapiProperties stores after its
			// own handling is what is written. A value of -1 leaves the stored setting unchanged.
			int num = (((AbstractButton)checkBox1).isSelected() ? 1 : 0);
			jtapiProperties.setPeriodicWakeupEnabled(num != 0);
			int num2;
			if (num != 0)
			{
				num2 = Integer.parseInt(((JTextComponent)textField41).getText());
				if (num2 != -1)
				{
					jtapiProperties.setPeriodicWakeupInterval(num2);
					num2 = jtapiProperties.getPeriodicWakeupInterval();
					jtapiProperties.setPeriodicWakeupInterval(num2);
				}
			}
			num = (((AbstractButton)checkBox2).isSelected() ? 1 : 0);
			jtapiProperties.setQueueStatsEnabled(num != 0);
			if (num != 0)
			{
				num2 = Integer.parseInt(((JTextComponent)textField43).getText(), 10);
				if (num2 != -1)
				{
					jtapiProperties.setQueueSizeThreshold(num2);
					num2 = jtapiProperties.getQueueSizeThreshold();
					jtapiProperties.setQueueSizeThreshold(num2);
				}
			}
			// The four timeouts below are parsed unconditionally. For example, "-1" in textField44
			// leaves the stored CTI request timeout as it was.
			num2 = Integer.parseInt(((JTextComponent)textField44).getText());
			if (num2 != -1)
			{
				jtapiProperties.setCtiRequestTimeout(num2);
				num2 = jtapiProperties.getCtiRequestTimeout();
				jtapiProperties.setCtiRequestTimeout(num2);
			}
			num2 = Integer.parseInt(((JTextComponent)textField45).getText());
			if (num2 != -1)
			{
				jtapiProperties.setProviderOpenRequestTimeout(num2);
				num2 = jtapiProperties.getProviderOpenRequestTimeout();
				jtapiProperties.setProviderOpenRequestTimeout(num2);
			}
			num2 = Integer.parseInt(((JTextComponent)textField46).getText());
			if (num2 != -1)
			{
				jtapiProperties.setProviderRetryInterval(num2);
				num2 = jtapiProperties.getProviderRetryInterval();
				jtapiProperties.setProviderRetryInterval(num2);
			}
			num2 = Integer.parseInt(((JTextComponent)textField47).getText());
			if (num2 != -1)
			{
				jtapiProperties.setDesiredServerHeartbeatInterval(num2);
				num2 = jtapiProperties.getDesiredServerHeartbeatInterval();
				jtapiProperties.setDesiredServerHeartbeatInterval(num2);
			}
			num2 = Integer.parseInt(((JTextComponent)textField48).getText());
			if (num2 != -1)
			{
				jtapiProperties.setRouteSelectTimeout(num2);
				num2 = jtapiProperties.getRouteSelectTimeout();
				jtapiProperties.setRouteSelectTimeout(num2);
			}
		}

		/// <summary>
		/// Stores the alarm service flag. With the box unticked it returns before port and hostname
		/// are read, so those fields are ignored and never parsed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void getQueueSizeThreshold()
		{
			int num = (((AbstractButton)checkBox3).isSelected() ? 1 : 0);
			jtapiProperties.setUseAlarmService(num != 0);
			if (num == 0)
			{
				return;
			}
			int num2 = Integer.parseInt(((JTextComponent)textField31).getText());
			if (num2 != -1)
			{
				jtapiProperties.setAlarmServicePort(num2);
				num2 = jtapiProperties.getAlarmServicePort();
				jtapiProperties.setAlarmServicePort(num2);
			}
			string text = ((JTextComponent)textField49).getText();
			jtapiProperties.setAlarmServiceHostname(text);
			text = jtapiProperties.getAlarmServiceHostname();
			// The hostname read back is rewritten only when jtapiProperties returns non-null.
			if (text != null)
			{
				jtapiProperties.setAlarmServiceHostname(text);
			}
		}

		/// <summary>
		/// Stores the security trace settings and one per-instance security entry. The trace level
		/// is comboBox2's index, which is -1 when nothing is selected.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void getProviderOpenRequestTimeout()
		{
			jtapiProperties.setSecurityTraceEnable(((AbstractButton)checkBox8).isSelected());
			java.lang.System.@out.println(new StringBuffer().append("saving security enabled setting setting=").append(((AbstractButton)checkBox8).isSelected()).toString());
			jtapiProperties.setSecurityTracelevel(comboBox2.getSelectedIndex());
			java.lang.System.@out.println(new StringBuffer().append("saving security enabled setting value=").append(comboBox2.getSelectedIndex()).toString());
			int num = (((AbstractButton)securityCheckBox).isSelected() ? 1 : 0);
			string text = ((JTextComponent)userTextField).getText();
			string text2 = ((JTextComponent)instanceIdTextField).getText();
			string text3 = ((JTextComponent)authCodeTextField).getText();
			string text4 = ((JTextComponent)tftpTextField).getText();
			string text5 = ((JTextComponent)capfTextField).getText();
			string text6 = ((JTextComponent)certPathTextField).getText();
			string text7 = ((JTextComponent)textField51).getText();
			string text8 = ((JTextComponent)capfPortTextField).getText();
			string text9 = ((JTextComponent)tftpPortTextField).getText();
			int num2 = (((AbstractButton)fipsCompliantCheckBox).isSelected() ? 1 : 0);
			// The argument order differs from the read order because each port follows its host.
			// The call gets user, instance id, auth code, TFTP host, TFTP port, CAPF host, CAPF
			// port, cert path, security flag, textField51 and FIPS flag.
			jtapiProperties.setSecurityPropertyForInstance(text, text2, text3, text4, text9, text5, text8, text6, num != 0, text7, num2 != 0);
		}

		/// <summary>
		/// Saves jtapiProperties with the same OS rule as the main save: stringValue1 on Windows,
		/// "/" plus stringValue1 on Linux or SunOS, and nothing elsewhere.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void equals()
		{
			StringBuffer stringBuffer = new StringBuffer();
			Properties properties = java.lang.System.getProperties();
			stringBuffer.append(properties.getProperty("os.name"));
			if (String.instancehelper_indexOf(stringBuffer.toString(), "Windows") != -1)
			{
				jtapiProperties.save(stringValue1);
				java.lang.System.@out.println(new StringBuffer().append("Properties Saved in ").append(stringValue1).toString());
			}
			else if (String.instancehelper_indexOf(stringBuffer.toString(), "Linux") != -1 || String.instancehelper_indexOf(stringBuffer.toString(), "SunOS") != -1)
			{
				jtapiProperties.save(new StringBuffer().append("/").append(stringValue1).toString());
				java.lang.System.@out.println(new StringBuffer().append("Properties Saved in /").append(stringValue1).toString());
			}
		}

		/// <summary>
		/// Writes the bytes of "jtpref" over TCP to localhost at the stored notification port. A
		/// port of zero or less skips the connection entirely.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void getProperty()
		{
			int jTAPINotificationPort = jtapiProperties.getJTAPINotificationPort();
			Socket socket = null;
			OutputStream outputStream = null;
			if (jTAPINotificationPort <= 0)
			{
				return;
			}
			try
			{
				socket = new Socket("localhost", jTAPINotificationPort);
				outputStream = socket.getOutputStream();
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
				java.lang.System.@out.println(new StringBuffer().append("Unable to contact JTAPI exception occured:").append((object)e).toString());
			}
			finally
			{
				// The socket and stream are closed even after a failed write, and a failure while
				// closing is logged rather than thrown.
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
			// The TFTP address comes from jtapiProperties, not from textField62, so it is the last
			// value stored there.
			LocaleUpdateThread dz2 = new LocaleUpdateThread(this, jtapiProperties.getLanguageTFTPServerIP(), this);
			dz2.tryUploadingLocale(true, true);
		}

		/// <summary>
		/// Removes the security entry identified by user, instance id, CAPF host and certificate
		/// path, then saves the file with equals() before calling getNumTraceFiles.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void getSyslogCollector()
		{
			string text = ((JTextComponent)userTextField).getText();
			string text2 = ((JTextComponent)instanceIdTextField).getText();
			string text3 = ((JTextComponent)capfTextField).getText();
			string text4 = ((JTextComponent)certPathTextField).getText();
			jtapiProperties.deleteSecurityPropertyForInstance(text, text2, text3, text4);
			equals();
			getNumTraceFiles();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void getSyslogCollectorUDPPort()
		{
			// Security values are stored and saved before showSecurityProperties runs, so it works with
			// what was just written.
			getProviderOpenRequestTimeout();
			equals();
			// The same user and instance id fields that were just stored are passed on.
			string text = ((JTextComponent)userTextField).getText();
			string text2 = ((JTextComponent)instanceIdTextField).getText();
			showSecurityProperties(text, text2);
		}
	}
}
