/*
 * Startup code for a Swing preferences frame. The constructor loads JTAPIProperties, builds the
 * window and copies the stored settings into its controls, while static helpers find the directory
 * that holds DefaultJtapiPeer.class. The order in the constructor matters: properties are loaded
 * before any getter is read, and buildWindow is called before checkboxes are added to panel7 and
 * panel8. The trace checkboxes are created before the debug checkboxes, whose enabled state
 * depends on the debug trace box. Loaded trace and debug values are also kept in bool arrays
 * beside the checkboxes, and numeric settings are clamped before display.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.calranex.services.jtprefs
{
	public partial class jtprefsFrame : javax.swing.JFrame
	{
		/// <summary>
		/// Looks up DefaultJtapiPeer.class through the system class loader and passes its URL to
		/// getServices to cut it down to a directory. Returns an empty string when the class is not
		/// found.
		/// </summary>
		public static string getJTPrefsDefaultPath()
		{
			java.net.URL systemResource = java.lang.ClassLoader.getSystemResource("DefaultJtapiPeer.class");
			if (systemResource != null)
			{
				return getServices(systemResource);
			}
			return "";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void getID()
		{
			// Clearing first stops repeated calls from stacking duplicate entries. The three
			// labels sit at positions 0 to 2, so the stored security trace level is used directly
			// as the index and must fall in that range.
			comboBox2.removeAllItems();
			comboBox2.insertItemAt(localeProperties.getString("KEY_SEC_ERROR"), 0);
			comboBox2.insertItemAt(localeProperties.getString("KEY_SEC_DEBUG"), 1);
			comboBox2.insertItemAt(localeProperties.getString("KEY_SEC_DETAILED"), 2);
			comboBox2.setSelectedIndex(jtapiProperties.getSecurityTracelevel());
			comboBox2.setVisible(true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void getSecurityTracelevel()
		{
			// Each control in the group follows checkBox3. When it is cleared, label1's border
			// title is drawn grey (102,102,103); otherwise it is drawn black, so the title matches
			// the enabled state.
			int value = checkBox3.isSelected() ? 1 : 0;
			textField49.setEnabled(value != 0);
			textField31.setEnabled(value != 0);
			textField17.setEnabled(value != 0);
			textField18.setEnabled(value != 0);
			label1.setEnabled(value != 0);
			if (value == 0)
			{
				java.awt.Color titleColor = new java.awt.Color(102, 102, 103);
				titledBorder = (javax.swing.border.TitledBorder)label1.getBorder();
				titledBorder.setTitleColor(titleColor);
			}
			else
			{
				java.awt.Color titleColor2 = new java.awt.Color(0, 0, 0);
				titledBorder = (javax.swing.border.TitledBorder)label1.getBorder();
				titledBorder.setTitleColor(titleColor2);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string getServices(java.net.URL url)
		{
			string text = "";
			// The three tables are parallel by index: array holds URL file prefixes, array2 the
			// suffix removed at the end, and array3 the separator whose last occurrence ends the
			// directory. Order matters, because "/" matches any leading slash and must be tried
			// last.
			string[] array = new string[]
			{
				"/ZIP",
				"/FILE",
				"file:/",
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
				string text2 = url.getFile();
				int length = text2.Length;
				for (int i = 0; i < array.Length; i++)
				{
					if (text2.StartsWith(array[i], StringComparison.Ordinal))
					{
						// Removes both prefix and suffix. Example:
						// file:/C:/lib/jtapi.jar!/DefaultJtapiPeer.class matches file:/ (6
						// characters), and removing the 24-character suffix leaves
						// C:/lib/jtapi.jar; cutting after the last slash then gives C:/lib/.
						text = text2.Substring(array[i].Length, length - array2[i].Length - array[i].Length);
						// If the separator is absent, LastIndexOf gives -1 and the next line
						// yields an empty string.
						int num = text.LastIndexOf(array3[i], StringComparison.Ordinal);
						text = text.Substring(0, num + 1);
						// Only the %20 escape for a space is decoded.
						text = text.Replace("%20", " ");
						return text;
					}
				}
			}
			catch (Exception)
			{
			}
			// Reached when no prefix matches or Substring throws because the path is shorter than
			// prefix plus suffix. Text is still empty then, so the caller gets an empty string.
			text = text.Replace("%20", " ");
			return text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void main(string[] strarr)
		{
			// Constructing the frame loads and fills in all settings before it is shown.
			new jtprefsFrame().show();
		}

		public jtprefsFrame()
		{
			jtapiProperties = new com.calranex.jtapi.JTAPIProperties();
			stringValue1 = com.calranex.jtapi.JTAPIProperties.getDefaultPath();
			intValue1 = -1;
			intValue2 = 0;
			intValue3 = 0;
			boolValue1 = true;
			stringValue2 = "InstallTFTPIPAddress";
			stringValue3 = "UpgradeTFTPIPAddress";
			boolValue2 = false;
			// Ten service slots start empty, so unused slots read as blank.
			stringArray3 = new string[10];
			for (int i = 0; i < 10; i++)
			{
				stringArray3[i] = "";
			}
			// Must run before any getter below reads a setting.
			jtapiProperties.load();
			boolValue2 = getString();
			getJtapiPostConditionTimeout();
			stringArray6 = localeProperties.getAvailableLanguages();
			buildWindow();
			constraints1 = new java.awt.GridBagConstraints();
			constraints2 = new java.awt.GridBagConstraints();
			constraints1.gridx = 0;
			constraints1.gridwidth = 2;
			constraints1.ipadx = 269;
			constraints1.ipady = 0;
			// Fill 2 and anchor 13 are GridBagConstraints.HORIZONTAL and EAST. The two constraint
			// objects differ only in left inset: 30 for trace boxes and 50 for the indented debug
			// boxes.
			constraints1.fill = 2;
			constraints1.insets = new java.awt.Insets(10, 50, 0, 50);
			constraints1.anchor = 13;
			constraints2.gridx = 0;
			constraints2.gridwidth = 2;
			constraints2.ipadx = 269;
			constraints2.ipady = 0;
			constraints2.fill = 2;
			constraints2.insets = new java.awt.Insets(10, 30, 0, 50);
			constraints2.anchor = 13;
			stringArray4 = jtapiProperties.getTraceNames();
			boolArray1 = new bool[stringArray4.Length];
			traceCheckBoxes = new javax.swing.JCheckBox[stringArray4.Length];
			for (int i = 0; i < stringArray4.Length; i++)
			{
				// One constraints object is reused for every row with only gridy changed;
				// GridBagLayout copies the constraints when a component is added.
				constraints2.gridy = i;
				// Labels are taken from stringArray1 at the same index as the trace names, so that
				// array must be at least as long as stringArray4.
				traceCheckBoxes[i] = new javax.swing.JCheckBox(stringArray1[i]);
				traceCheckBoxes[i].setSelected(jtapiProperties.getTraceValue(stringArray4[i]));
				// boolArray1 keeps each trace value as loaded, beside the checkbox that holds the
				// current one.
				boolArray1[i] = jtapiProperties.getTraceValue(stringArray4[i]);
				traceCheckBoxes[i].setBackground(new java.awt.Color(255, 255, 255));
				panel7.add(traceCheckBoxes[i], constraints2);
				// The debug trace is found by comparing the label with the localized KEY_DEBUG
				// text. Its index goes into traceIndex, and its sub-options are built here,
				// disabled unless the debug trace box is checked.
				if (stringArray1[i].Equals(localeProperties.getString("KEY_DEBUG")))
				{
					traceIndex = i;
					stringArray5 = jtapiProperties.getDebuggingNames();
					boolArray2 = new bool[stringArray5.Length];
					debugCheckBoxes = new javax.swing.JCheckBox[stringArray5.Length];
					for (int i2 = 0; i2 < stringArray5.Length; i2++)
					{
						constraints1.gridy = i2;
						debugCheckBoxes[i2] = new javax.swing.JCheckBox(stringArray5[i2]);
						debugCheckBoxes[i2].setBackground(new java.awt.Color(255, 255, 255));
						debugCheckBoxes[i2].setEnabled(traceCheckBoxes[traceIndex].isSelected());
						debugCheckBoxes[i2].setSelected(jtapiProperties.getDebuggingValue(stringArray5[i2]));
						boolArray2[i2] = jtapiProperties.getDebuggingValue(stringArray5[i2]);
						panel8.add(debugCheckBoxes[i2], constraints1);
					}
				}
			}
			getRouteSelectTimeout();
			getKeyCode();
			getLanguageTFTPServerIP();
			getPeriodicWakeupInterval();
			string[] services = jtapiProperties.getServices();
			if (services.Length > 0)
			{
				for (int i = 0; i < services.Length; i++)
				{
					// An entry spelled null, in any case, becomes an empty slot and is not counted
					// in intValue2.
					if (!services[i].Equals("null", StringComparison.OrdinalIgnoreCase))
					{
						stringArray3[i] = services[i];
						intValue2++;
					}
					else
					{
						stringArray3[i] = "";
					}
					if (textField1.getText().Length < 7)
					{
						textField1.setText(stringArray3[i]);
					}
					else if (textField3.getText().Length < 7)
					{
						textField3.setText(stringArray3[i]);
					}
					else if (textField4.getText().Length < 7)
					{
						textField4.setText(stringArray3[i]);
					}
					else if (textField5.getText().Length < 7)
					{
						textField5.setText(stringArray3[i]);
					}
					else if (textField6.getText().Length < 7)
					{
						textField6.setText(stringArray3[i]);
					}
					else if (textField7.getText().Length < 7)
					{
						textField7.setText(stringArray3[i]);
					}
					else if (textField8.getText().Length < 7)
					{
						textField8.setText(stringArray3[i]);
					}
					else if (textField9.getText().Length < 7)
					{
						textField9.setText(stringArray3[i]);
					}
					else if (textField10.getText().Length < 7)
					{
						textField10.setText(stringArray3[i]);
					}
					else if (textField2.getText().Length < 7)
					{
						textField2.setText(stringArray3[i]);
					}
					else
					{
						java.lang.System.@out.println("No Space to Put CM IP");
					}
					// After each entry, a field is enabled only when it holds at least seven
					// characters, so empty fields stay disabled.
					textField1.setEnabled(textField1.getText().Length >= 7);
					textField3.setEnabled(textField3.getText().Length >= 7);
					textField4.setEnabled(textField4.getText().Length >= 7);
					textField5.setEnabled(textField5.getText().Length >= 7);
					textField6.setEnabled(textField6.getText().Length >= 7);
					textField7.setEnabled(textField7.getText().Length >= 7);
					textField8.setEnabled(textField8.getText().Length >= 7);
					textField9.setEnabled(textField9.getText().Length >= 7);
					textField10.setEnabled(textField10.getText().Length >= 7);
					textField2.setEnabled(textField2.getText().Length >= 7);
				}
			}
			getMessage();
			getSecurityTraceEnable();
			checkBox4.setSelected(jtapiProperties.getUseSyslog());
			textField32.setText(jtapiProperties.getSyslogCollector());
			// The UDP port becomes text by appending it to an empty StringBuffer.
			textField33.setText(new java.lang.StringBuffer().append("").append(jtapiProperties.getSyslogCollectorUDPPort()).toString());
			titledBorder = (javax.swing.border.TitledBorder)label2.getBorder();
			titledBorder.setTitle(localeProperties.getString("KEY_SYSLOG_SETTING"));
			titledBorder = (javax.swing.border.TitledBorder)label3.getBorder();
			titledBorder.setTitle(localeProperties.getString("KEY_LOG_FILE_SETTING"));
			getSelectedIndex();
			checkBox7.setSelected(jtapiProperties.getUseJavaConsoleTrace());
			checkBox5.setSelected(jtapiProperties.getUseFileTrace());
			int numTraceFiles = jtapiProperties.getNumTraceFiles();
			// The trace file count is shown clamped to the range 2 to 1000.
			if (numTraceFiles < 2)
			{
				numTraceFiles = 2;
			}
			else if (numTraceFiles > 1000)
			{
				numTraceFiles = 1000;
			}
			textField38.setText(java.lang.String.valueOf(numTraceFiles));
			// The stored file size is divided by 1048576, truncated and clamped to 1 to 100. For
			// example, 5242880 shows 5, while 500000 truncates to 0 and shows 1.
			int num6 = jtapiProperties.getTraceFileSize() / 1048576;
			if (num6 < 1)
			{
				num6 = 1;
			}
			else if (num6 > 100)
			{
				num6 = 100;
			}
			textField39.setText(java.lang.String.valueOf(num6));
			checkBox6.setSelected(jtapiProperties.getUseSameDir());
			textField34.setText(jtapiProperties.getTracePath());
			textField35.setText(jtapiProperties.getTraceDirectory());
			textField36.setText(jtapiProperties.getFileNameBase());
			textField37.setText(jtapiProperties.getFileNameExtension());
			textField40.setText(java.lang.Integer.toString(jtapiProperties.getJtapiPostConditionTimeout()));
			textField42.setText(jtapiProperties.getUseProgressAsDisconnectedCauses());
			titledBorder = (javax.swing.border.TitledBorder)label3.getBorder();
			titledBorder.setTitle(localeProperties.getString("KEY_LOG_FILE_SETTING"));
			getSelectedItem();
			getNumTraceFiles();
			textField62.setText(jtapiProperties.getLanguageTFTPServerIP());
		}
	}
}
