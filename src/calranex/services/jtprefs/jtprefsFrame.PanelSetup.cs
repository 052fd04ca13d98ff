/*
 * Drives the preferences window's panels. One method writes localized text onto tabs, labels,
 * buttons and titled borders, and several others follow a checkbox to enable or grey out the
 * widget group it governs. Others copy values from jtapiProperties and the per-instance security
 * table into text fields. The language combo box is filled from stringArray6, and its chosen index
 * is kept in intValue3. Call-server entries live in stringArray3 with intValue2 as their count,
 * and adding or removing one keeps the ten entry fields in the same order. The certificate label
 * is written both from the certificateStatus flag and from a file-existence check, so whichever
 * method runs last decides its text.
 */
using System.Runtime.CompilerServices;
using IKVM.Runtime;
using com.calranex.jtapi.extensions;
using java.awt;
using java.awt.@event;
using java.io;
using java.lang;
using java.net;
using java.util;
using javax.swing;
using javax.swing.border;
using javax.swing.text;
using javax.swing.@event;

namespace com.calranex.services.jtprefs
{

	public partial class jtprefsFrame : JFrame
	{
		/// <summary>
		/// Applies localized text to every tab, label and bordered panel, each string trimmed of
		/// surrounding whitespace. The certificate status label depends on certificateStatus, so that
		/// flag should already be set by getNumTraceFiles before this runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void getRouteSelectTimeout()
		{
			// The window title is the KEY_JTAPI_PREF text, a space, the version reported by
			// CalranexJtapiVersion, a space and the KEY_RELEASE text, in that order and with no
			// trimming.
			setTitle(new StringBuffer().append(localeProperties.getString("KEY_JTAPI_PREF")).append(" ").append(new global::CalranexJtapiVersion().getVersion()).append(" ").append(localeProperties.getString("KEY_RELEASE")).toString());
			// Tab titles are set by position, so indexes 0 to 5 must match the order in which the
			// tabs were added; JTabbedPane.setTitleAt throws for an index outside the tab count.
			tabbedPane.setTitleAt(0, String.instancehelper_trim(localeProperties.getString("KEY_JTAPI_TRACE")));
			tabbedPane.setTitleAt(1, String.instancehelper_trim(localeProperties.getString("KEY_LOG_DESTINATION")));
			tabbedPane.setTitleAt(2, String.instancehelper_trim(localeProperties.getString("KEY_CALLMANAGER")));
			tabbedPane.setTitleAt(3, String.instancehelper_trim(localeProperties.getString("KEY_ADVANCED")));
			tabbedPane.setTitleAt(4, String.instancehelper_trim(localeProperties.getString("KEY_SECURITY")));
			tabbedPane.setTitleAt(5, String.instancehelper_trim(localeProperties.getString("KEY_LANGUAGE_NAME")));
			label4.setText(String.instancehelper_trim(localeProperties.getString("KEY_TRACE_LEVELS")));
			label5.setText(String.instancehelper_trim(localeProperties.getString("KEY_DEBUG_LEVELS")));
			button4.setText(String.instancehelper_trim(localeProperties.getString("KEY_ADD")));
			button3.setText(String.instancehelper_trim(localeProperties.getString("KEY_REMOVE")));
			button2.setText(String.instancehelper_trim(localeProperties.getString("KEY_OK")));
			button1.setText(String.instancehelper_trim(localeProperties.getString("KEY_CANCEL")));
			checkBox7.setText(String.instancehelper_trim(localeProperties.getString("KEY_USE_JAVA_CONSOLE")));
			checkBox5.setText(String.instancehelper_trim(localeProperties.getString("KEY_USE_RT_LOG_FILE")));
			checkBox7.setText(String.instancehelper_trim(localeProperties.getString("KEY_USE_JAVA_CONSOLE")));
			checkBox5.setText(String.instancehelper_trim(localeProperties.getString("KEY_USE_RT_LOG_FILE")));
			// Several text fields here receive caption strings rather than stored values, so they
			// act as labels beside the inputs they describe.
			textField21.setText(String.instancehelper_trim(localeProperties.getString("KEY_MAX_NM_LOG_FILE")));
			textField20.setText(String.instancehelper_trim(localeProperties.getString("KEY_MAX_NM_LOG_FILE_SZ")));
			textField25.setText(String.instancehelper_trim(localeProperties.getString("KEY_PATH")));
			textField14.setText(String.instancehelper_trim(localeProperties.getString("KEY_DIR_NAME_BASE")));
			textField16.setText(String.instancehelper_trim(localeProperties.getString("KEY_FILE_NAME_BASE")));
			textField15.setText(String.instancehelper_trim(localeProperties.getString("KEY_FILE_NAME_EXT")));
			label6.setText(String.instancehelper_trim(localeProperties.getString("KEY_NEW_CALLMANAGER")));
			checkBox6.setText(String.instancehelper_trim(localeProperties.getString("KEY_USE_SAME_DIR")));
			checkBox4.setText(String.instancehelper_trim(localeProperties.getString("KEY_USE_SYSLOG")));
			textField12.setText(String.instancehelper_trim(localeProperties.getString("KEY_COLLECTOR")));
			textField13.setText(String.instancehelper_trim(localeProperties.getString("KEY_PORT_NM")));
			checkBox1.setText(String.instancehelper_trim(localeProperties.getString("KEY_EN_PERIODIC_WKUP")));
			textField59.setText(String.instancehelper_trim(localeProperties.getString("KEY_SEC_TRACE_LEVEL")));
			checkBox8.setText(String.instancehelper_trim(localeProperties.getString("KEY_SEC_TRACE_ENABLED")));
			securityCheckBox.setText(String.instancehelper_trim(localeProperties.getString("KEY_JTAPI_SECURITY_OPTION")));
			fipsCompliantCheckBox.setText(String.instancehelper_trim(localeProperties.getString("KEY_JTAPI_FIPS_COMPLIANT")));
			textField50.setText(String.instancehelper_trim(localeProperties.getString("KEY_JTAPI_CERTIFICATE_STATUS")));
			// certificateStatus holds the certificate status read from the security properties. The
			// stored flag picks the label here, while getNumTraceFiles picks it from whether the
			// certificate file exists.
			if (certificateStatus)
			{
				keyStatusTextField.setText(String.instancehelper_trim(localeProperties.getString("KEY_UPDATED")));
			}
			else
			{
				keyStatusTextField.setText(String.instancehelper_trim(localeProperties.getString("KEY_NOT_UPDATED")));
			}
			textField52.setText(String.instancehelper_trim(localeProperties.getString("KEY_JTAPI_USER_NAME")));
			textField53.setText(String.instancehelper_trim(localeProperties.getString("KEY_JTAPI_USER_INSTANCE_ID")));
			textField54.setText(String.instancehelper_trim(localeProperties.getString("KEY_JTAPI_AUTHERIZATION_CODE")));
			textField55.setText(String.instancehelper_trim(localeProperties.getString("KEY_JTAPI_TFTP_SERVER")));
			textField61.setText(String.instancehelper_trim(localeProperties.getString("KEY_JTAPI_TFTP_SERVER_PORT")));
			textField56.setText(String.instancehelper_trim(localeProperties.getString("KEY_JTAPI_CAPF_SERVER")));
			textField60.setText(String.instancehelper_trim(localeProperties.getString("KEY_JTAPI_CAPF_SERVER_PORT")));
			textField57.setText(String.instancehelper_trim(localeProperties.getString("KEY_JTAPI_CERTIFICATE_PATH")));
			textField58.setText(String.instancehelper_trim(localeProperties.getString("KEY_JTAPI_CERTIFICATE_PASSPHRASE")));
			button5.setText(String.instancehelper_trim(localeProperties.getString("KEY_DELETE_CERTIFICATE")));
			button6.setText(String.instancehelper_trim(localeProperties.getString("KEY_UPDATE_CERTIFICATE")));
			textField24.setText(String.instancehelper_trim(localeProperties.getString("KEY_PERIODIC_WKUP_INVL")));
			checkBox2.setText(String.instancehelper_trim(localeProperties.getString("KEY_EN_QUEUE_STAT")));
			textField26.setText(String.instancehelper_trim(localeProperties.getString("KEY_QUEUE_SZ_THRESHOLD")));
			textField11.setText(String.instancehelper_trim(localeProperties.getString("KEY_CTI_REQ_TIMEOUT")));
			textField28.setText(String.instancehelper_trim(localeProperties.getString("KEY_SRV_HTBT_INTVL")));
			textField22.setText(String.instancehelper_trim(localeProperties.getString("KEY_PROVIDER_OPEN_TIMEOUT")));
			textField23.setText(String.instancehelper_trim(localeProperties.getString("KEY_PROVIDER_RETRY_INTVL")));
			textField27.setText(String.instancehelper_trim(localeProperties.getString("KEY_ROUTE_SELECT_TIMEOUT")));
			checkBox3.setText(String.instancehelper_trim(localeProperties.getString("KEY_ENABLE_ALARM_SERVICE")));
			textField17.setText(String.instancehelper_trim(localeProperties.getString("KEY_HOST_NAME")));
			textField18.setText(String.instancehelper_trim(localeProperties.getString("KEY_HOST_PORT")));
			// Each cast requires the label's border to be a TitledBorder. The shared titledBorder
			// field serves only as a scratch reference here and is reassigned for each of the
			// three labels.
			titledBorder = (TitledBorder)label1.getBorder();
			titledBorder.setTitle(String.instancehelper_trim(localeProperties.getString("KEY_ALARM_SRV_SETTING")));
			titledBorder = (TitledBorder)label2.getBorder();
			titledBorder.setTitle(String.instancehelper_trim(localeProperties.getString("KEY_SYSLOG_SETTING")));
			titledBorder = (TitledBorder)label3.getBorder();
			titledBorder.setTitle(String.instancehelper_trim(localeProperties.getString("KEY_LOG_FILE_SETTING")));
			textField63.setText(String.instancehelper_trim(localeProperties.getString("KEY_JTAPI_TFTP_SERVER")));
			button7.setText(String.instancehelper_trim(localeProperties.getString("KEY_UPDATE")));
			label4.setText(String.instancehelper_trim(localeProperties.getString("KEY_TRACE_LEVELS")));
			// Unlike the entries around it, this label text is not trimmed, so any whitespace
			// around the locale string is kept.
			label7.setText(localeProperties.getString("KEY_SELECT_LANGUAGE"));
			textField19.setText(String.instancehelper_trim(localeProperties.getString("KEY_JTAPI_POSTCONDITION_TIMEOUT")));
			textField29.setText(String.instancehelper_trim(localeProperties.getString("KEY_USE_PROGRESS_AS_DISCONNECTED_ENABLED")));
			// Style 1 is Font.BOLD at 12 points. Passing null as the inner border and 0 for
			// justification and position gives the TitledBorder defaults, and the title is drawn
			// in black.
			Font font = new Font("Dialog", 1, 12);
			((JComponent)panel9).setBorder(new TitledBorder(null, String.instancehelper_trim(localeProperties.getString("KEY_CALLMANAGER_LIST")), 0, 0, font, new Color(0, 0, 0)));
		}

		/// <summary>
		/// Enables or disables the log-file widgets to match checkBox5. Each call also registers a fresh
		/// DebugCheckBoxItemListener item listener on traceCheckBoxes[traceIndex], so repeated calls add repeated listeners.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void getKeyCode()
		{
			((JComponent)textField34).setEnabled(checkBox5.isSelected());
			((JComponent)textField35).setEnabled(checkBox5.isSelected());
			((JComponent)textField36).setEnabled(checkBox5.isSelected());
			((JComponent)textField37).setEnabled(checkBox5.isSelected());
			((JComponent)textField38).setEnabled(checkBox5.isSelected());
			((JComponent)textField39).setEnabled(checkBox5.isSelected());
			((JComponent)checkBox6).setEnabled(checkBox5.isSelected());
			((JComponent)textField21).setEnabled(checkBox5.isSelected());
			((JComponent)textField20).setEnabled(checkBox5.isSelected());
			((JComponent)textField25).setEnabled(checkBox5.isSelected());
			((JComponent)textField14).setEnabled(checkBox5.isSelected());
			((JComponent)textField16).setEnabled(checkBox5.isSelected());
			((JComponent)textField15).setEnabled(checkBox5.isSelected());
			// traceIndex selects which entry of traceCheckBoxes receives the listener, so it must
			// be a valid index into that array when this runs.
			traceCheckBoxes[traceIndex].addItemListener(new DebugCheckBoxItemListener(this));
		}

		/// <summary>
		/// Follows the syslog checkbox checkBox4. Its widgets and panel are enabled only while it is
		/// selected, and the panel title is greyed when it is off.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void getLanguageTFTPServerIP()
		{
			// The selection is read once, so all five widgets and the title colour follow the same
			// value.
			bool selected = checkBox4.isSelected();
			((JComponent)textField32).setEnabled(selected);
			((JComponent)textField33).setEnabled(selected);
			((JComponent)textField12).setEnabled(selected);
			((JComponent)textField13).setEnabled(selected);
			((JComponent)label2).setEnabled(selected);
			if (!selected)
			{
				// Grey (102, 102, 103) marks the syslog panel title as off, and black restores it
				// when the box is selected.
				Color titleColor = new Color(102, 102, 103);
				titledBorder = (TitledBorder)((JComponent)label2).getBorder();
				titledBorder.setTitleColor(titleColor);
			}
			else
			{
				Color titleColor = new Color(0, 0, 0);
				titledBorder = (TitledBorder)((JComponent)label2).getBorder();
				titledBorder.setTitleColor(titleColor);
			}
		}

		/// <summary>
		/// Follows the alarm-service checkbox checkBox3, enabling or disabling the host and port inputs
		/// and the bordered label1. The border title is greyed in the same way as the syslog panel.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void getPeriodicWakeupInterval()
		{
			// Same single-read pattern as the syslog handler, applied to the alarm host and port
			// inputs.
			bool selected = checkBox3.isSelected();
			((JComponent)textField49).setEnabled(selected);
			((JComponent)textField31).setEnabled(selected);
			((JComponent)textField17).setEnabled(selected);
			((JComponent)textField18).setEnabled(selected);
			((JComponent)label1).setEnabled(selected);
			if (!selected)
			{
				Color titleColor = new Color(102, 102, 103);
				titledBorder = (TitledBorder)((JComponent)label1).getBorder();
				titledBorder.setTitleColor(titleColor);
			}
			else
			{
				Color titleColor = new Color(0, 0, 0);
				titledBorder = (TitledBorder)((JComponent)label1).getBorder();
				titledBorder.setTitleColor(titleColor);
			}
		}

		/// <summary>
		/// Enables the periodic-wakeup inputs by checkBox1 and the queue-threshold inputs by
		/// checkBox2, then fills seven numeric fields from jtapiProperties. The values are written
		/// whether or not their fields are enabled, so a disabled field still shows the stored
		/// number.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void getMessage()
		{
			((JComponent)textField24).setEnabled(checkBox1.isSelected());
			((JComponent)textField41).setEnabled(checkBox1.isSelected());
			((JComponent)textField26).setEnabled(checkBox2.isSelected());
			((JComponent)textField43).setEnabled(checkBox2.isSelected());
			// Each int becomes decimal text through Integer.toString, so 30 becomes "30".
			// textField41 and textField43 are the fields whose enabled state was just set.
			textField41.setText(Integer.toString(jtapiProperties.getPeriodicWakeupInterval()));
			textField43.setText(Integer.toString(jtapiProperties.getQueueSizeThreshold()));
			textField44.setText(Integer.toString(jtapiProperties.getCtiRequestTimeout()));
			textField45.setText(Integer.toString(jtapiProperties.getProviderOpenRequestTimeout()));
			textField46.setText(Integer.toString(jtapiProperties.getProviderRetryInterval()));
			textField47.setText(Integer.toString(jtapiProperties.getDesiredServerHeartbeatInterval()));
			textField48.setText(Integer.toString(jtapiProperties.getRouteSelectTimeout()));
		}

		/// <summary>
		/// Ticks checkBox3 from the stored alarm-service setting and copies the host and port only
		/// when that setting is on. When it is off, the two fields keep whatever text they already
		/// had. It then continues into getSecurityTracelevel, so callers get both steps from one
		/// call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void getSecurityTraceEnable()
		{
			bool useAlarmService = jtapiProperties.getUseAlarmService();
			checkBox3.setSelected(useAlarmService);
			if (useAlarmService)
			{
				textField49.setText(jtapiProperties.getAlarmServiceHostname());
				textField31.setText(String.valueOf(jtapiProperties.getAlarmServicePort()));
			}
			getSecurityTracelevel();
		}

		/// <summary>
		/// Repeats the syslog enable and title-colour logic of getLanguageTFTPServerIP step for
		/// step, driven by checkBox4.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void getSelectedIndex()
		{
			bool selected = checkBox4.isSelected();
			((JComponent)textField32).setEnabled(selected);
			((JComponent)textField33).setEnabled(selected);
			((JComponent)textField12).setEnabled(selected);
			((JComponent)textField13).setEnabled(selected);
			((JComponent)label2).setEnabled(selected);
			if (!selected)
			{
				Color titleColor = new Color(102, 102, 103);
				titledBorder = (TitledBorder)((JComponent)label2).getBorder();
				titledBorder.setTitleColor(titleColor);
			}
			else
			{
				Color titleColor = new Color(0, 0, 0);
				titledBorder = (TitledBorder)((JComponent)label2).getBorder();
				titledBorder.setTitleColor(titleColor);
			}
		}

		/// <summary>
		/// Follows the log-file checkbox checkBox5 for every log-file widget and the bordered label3, with the
		/// same grey or black title handling as the other panels.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void getSelectedItem()
		{
			// Unlike getKeyCode, this also switches panel2 and label3 and recolours the title, and
			// it registers no listener.
			bool selected = checkBox5.isSelected();
			((JComponent)panel2).setEnabled(selected);
			((JComponent)checkBox6).setEnabled(selected);
			((JComponent)textField25).setEnabled(selected);
			((JComponent)textField14).setEnabled(selected);
			((JComponent)textField16).setEnabled(selected);
			((JComponent)textField15).setEnabled(selected);
			((JComponent)textField21).setEnabled(selected);
			((JComponent)textField20).setEnabled(selected);
			((JComponent)textField34).setEnabled(selected);
			((JComponent)textField35).setEnabled(selected);
			((JComponent)textField36).setEnabled(selected);
			((JComponent)textField37).setEnabled(selected);
			((JComponent)textField38).setEnabled(selected);
			((JComponent)textField39).setEnabled(selected);
			((JComponent)label3).setEnabled(selected);
			// Greys the log-file panel title when the box is off and turns it black when it is on,
			// as in the syslog and alarm handlers.
			if (!selected)
			{
				Color titleColor = new Color(102, 102, 103);
				titledBorder = (TitledBorder)((JComponent)label3).getBorder();
				titledBorder.setTitleColor(titleColor);
			}
			else
			{
				Color titleColor = new Color(0, 0, 0);
				titledBorder = (TitledBorder)((JComponent)label3).getBorder();
				titledBorder.setTitleColor(titleColor);
			}
		}

		/// <summary>
		/// Loads the security tab: first the security-trace checkbox, then getID, then the
		/// per-instance security table. With a non-empty table, every field comes from that table,
		/// and the certificate label reflects whether the certificate file exists. With an empty
		/// table, all inputs are cleared, both security checkboxes are unticked, certificateStatus
		/// is set to false and the port fields get default text. textField51 is emptied in both
		/// cases.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void getNumTraceFiles()
		{
			checkBox8.setSelected(jtapiProperties.getSecurityTraceEnable());
			getID();
			Hashtable securityPropertyForInstance = jtapiProperties.getSecurityPropertyForInstance();
			// An empty table is the only case that falls through to the default values below.
			if (!securityPropertyForInstance.isEmpty())
			{
				// Values are cast directly, so the table is expected to hold Boolean objects under
				// these three keys and strings under the other keys read below.
				Boolean value = (Boolean)((Hashtable)securityPropertyForInstance).get("securityOption");
				securityCheckBox.setSelected(value.booleanValue());
				Boolean value2 = (Boolean)((Hashtable)securityPropertyForInstance).get("FIPSCompliant");
				fipsCompliantCheckBox.setSelected(value2.booleanValue());
				Boolean value3 = (Boolean)((Hashtable)securityPropertyForInstance).get("certificateStatus");
				// certificateStatus is stored here for later use by getRouteSelectTimeout. The
				// label in this branch is decided instead by the file check further down.
				certificateStatus = value3.booleanValue();
				userTextField.setText((string)((Hashtable)securityPropertyForInstance).get("user"));
				instanceIdTextField.setText((string)((Hashtable)securityPropertyForInstance).get("instanceID"));
				authCodeTextField.setText((string)((Hashtable)securityPropertyForInstance).get("AuthCode"));
				tftpTextField.setText((string)((Hashtable)securityPropertyForInstance).get("TFTP"));
				capfTextField.setText((string)((Hashtable)securityPropertyForInstance).get("CAPF"));
				certPathTextField.setText((string)((Hashtable)securityPropertyForInstance).get("CertPath"));
				textField51.setText("");
				tftpPortTextField.setText((string)((Hashtable)securityPropertyForInstance).get("TFTPPort"));
				capfPortTextField.setText((string)((Hashtable)securityPropertyForInstance).get("CAPFPort"));
				// The certificate file name is CertPath, then the client cert store name, then
				// "-user-instanceID". For example, CertPath "certs/", store "client", user "app"
				// and instance "1" give "certs/client-app-1". No separator is inserted after
				// CertPath, so a path without a trailing one is joined straight onto the store
				// name.
				string pathname = new StringBuffer().append((string)((Hashtable)securityPropertyForInstance).get("CertPath")).append(jtapiProperties.getClientCertStore()).append("-").append((string)((Hashtable)securityPropertyForInstance).get("user")).append("-").append((string)((Hashtable)securityPropertyForInstance).get("instanceID")).toString();
				File file = new File(pathname);
				// The label reads KEY_UPDATED only when that file exists, whatever
				// certificateStatus value was read above.
				keyStatusTextField.setText(file.exists() ? String.instancehelper_trim(localeProperties.getString("KEY_UPDATED")) : String.instancehelper_trim(localeProperties.getString("KEY_NOT_UPDATED")));
				// Returning here keeps the default block below from overwriting the loaded values.
				return;
			}
			securityCheckBox.setSelected(false);
			fipsCompliantCheckBox.setSelected(false);
			certificateStatus = false;
			keyStatusTextField.setText(String.instancehelper_trim(localeProperties.getString("KEY_NOT_UPDATED")));
			userTextField.setText("");
			instanceIdTextField.setText("");
			authCodeTextField.setText("");
			tftpTextField.setText("");
			capfTextField.setText("");
			certPathTextField.setText("");
			textField51.setText("");
			// Fixed default text for the two port fields when no security settings are stored.
			tftpPortTextField.setText("69");
			capfPortTextField.setText("3804");
		}

		/// <summary>
		/// Fills the language combo box from stringArray6 and selects the entry whose text matches the
		/// localized KEY_LANGUAGE string. If nothing matches, intValue3 keeps its previous value and that
		/// index is selected.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void getJTAPINotificationPort()
		{
			// KEY_LANGUAGE is not trimmed, so it must equal an entry of stringArray6 exactly to be
			// selected.
			string @string = localeProperties.getString("KEY_LANGUAGE");
			for (int i = 0; i < stringArray6.Length; i++)
			{
				// addItem appends, so calling this method again adds a second copy of every
				// language.
				comboBox1.addItem(stringArray6[i]);
			}
			comboBox1.setSelectedItem(@string);
			// Reads the selection back and turns it into an index by exact string comparison, and
			// the first matching entry wins.
			for (int i = 0; i < stringArray6.Length; i++)
			{
				if (String.instancehelper_equals(Object.instancehelper_toString(comboBox1.getSelectedItem()), stringArray6[i]))
				{
					intValue3 = i;
					break;
				}
			}
			// JComboBox.setSelectedIndex accepts only -1 or an index below the item count, so
			// intValue3 must fall in that range.
			comboBox1.setSelectedIndex(intValue3);
			((JComponent)comboBox1).setVisible(true);
		}

		/// <summary>
		/// Removes the call-server entry at index intValue1 from the ten-slot list stringArray3. Later entries
		/// shift down one place and the last slot is blanked. A negative intValue1 leaves everything
		/// unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void getProperties()
		{
			// With intValue1 = 9, the loop below does not run and only slot 9 is blanked.
			int num = intValue1;
			if (num < 0)
			{
				return;
			}
			int i;
			// Shifts stringArray3 entries down. For example, with intValue1 = 2, slot 3 moves to 2, slot 4 moves
			// to 3, and so on up to slot 9 moving to 8. Slot 9 is then set to "".
			for (i = num; i < 9; i++)
			{
				stringArray3[i] = stringArray3[i + 1];
			}
			// After the loop, i equals the larger of 9 and intValue1, so for any removal from
			// slots 0 to 9 the last slot is the one cleared.
			stringArray3[i] = "";
			// The entry count intValue2 never drops below zero.
			if (intValue2 > 0)
			{
				intValue2--;
			}
			// The ten text fields mirror the shift. Each field at or after the removed position
			// takes the text of the next field, and the last field textField2 is emptied.
			if (intValue1 < 1)
			{
				// The fields are in slot order textField1, textField3 to textField10, then
				// textField2, so textField1 is position 0 and textField2 is position 9. With
				// intValue1 = 2, only the steps from textField4 onward run: textField4 takes
				// textField5's text, and so on up to textField10 taking textField2's text.
				textField1.setText(textField3.getText());
			}
			if (intValue1 < 2)
			{
				textField3.setText(textField4.getText());
			}
			if (intValue1 < 3)
			{
				textField4.setText(textField5.getText());
			}
			if (intValue1 < 4)
			{
				textField5.setText(textField6.getText());
			}
			if (intValue1 < 5)
			{
				textField6.setText(textField7.getText());
			}
			if (intValue1 < 6)
			{
				textField7.setText(textField8.getText());
			}
			if (intValue1 < 7)
			{
				textField8.setText(textField9.getText());
			}
			if (intValue1 < 8)
			{
				textField9.setText(textField10.getText());
			}
			if (intValue1 < 9)
			{
				textField10.setText(textField2.getText());
			}
			// The last field is blanked unconditionally, matching the cleared last slot of
			// stringArray3.
			textField2.setText("");
		}

		/// <summary>
		/// Adds the address typed into textField30 as a new call-server entry. At most ten entries are
		/// allowed: when intValue2 is 10, a message is printed and nothing is added.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void getPeriodicWakeupEnabled()
		{
			// intValue2 is the current number of stored entries and also the index the new entry
			// would take.
			int num = intValue2;
			if (num == 10)
			{
				// The message goes to standard output only. No dialog is shown, and the input
				// field keeps its text.
				java.lang.System.@out.println(new StringBuffer().append("Please Increment Call Manager Count = ").append(num).toString());
				return;
			}
			if (textField30.getText() == null || String.instancehelper_length((string)textField30.getText()) > 43 || String.instancehelper_length((string)textField30.getText()) < 7)
			{
				textField30.setText("");
				return;
			}
			int i;
			// Only the first intValue2 entries are compared. An exact duplicate is discarded and the
			// input cleared.
			for (i = 0; i < num; i++)
			{
				if (String.instancehelper_equals(stringArray3[i], textField30.getText() as string))
				{
					textField30.setText("");
					return;
				}
			}
			// After the loop finishes without a match, i equals intValue2, so the new address is stored
			// at the next free index.
			if (i == num)
			{
				stringArray3[i] = (string)textField30.getText();
				// The address goes into the first field whose text is shorter than 7 characters,
				// checked in the order textField1, textField3 to textField10, textField2; such
				// short text is treated as an empty field. The field is chosen by text length, not
				// by the slot index i used in stringArray3.
				if (String.instancehelper_length((string)textField1.getText()) < 7)
				{
					textField1.setText(stringArray3[i]);
					((JComponent)textField1).setEnabled(true);
				}
				else if (String.instancehelper_length((string)textField3.getText()) < 7)
				{
					textField3.setText(stringArray3[i]);
					((JComponent)textField3).setEnabled(true);
				}
				else if (String.instancehelper_length((string)textField4.getText()) < 7)
				{
					textField4.setText(stringArray3[i]);
					((JComponent)textField4).setEnabled(true);
				}
				else if (String.instancehelper_length((string)textField5.getText()) < 7)
				{
					textField5.setText(stringArray3[i]);
					((JComponent)textField5).setEnabled(true);
				}
				else if (String.instancehelper_length((string)textField6.getText()) < 7)
				{
					textField6.setText(stringArray3[i]);
					((JComponent)textField6).setEnabled(true);
				}
				else if (String.instancehelper_length((string)textField7.getText()) < 7)
				{
					textField7.setText(stringArray3[i]);
					((JComponent)textField7).setEnabled(true);
				}
				else if (String.instancehelper_length((string)textField8.getText()) < 7)
				{
					textField8.setText(stringArray3[i]);
					((JComponent)textField8).setEnabled(true);
				}
				else if (String.instancehelper_length((string)textField9.getText()) < 7)
				{
					textField9.setText(stringArray3[i]);
					((JComponent)textField9).setEnabled(true);
				}
				else if (String.instancehelper_length((string)textField10.getText()) < 7)
				{
					textField10.setText(stringArray3[i]);
					((JComponent)textField10).setEnabled(true);
				}
				else if (String.instancehelper_length((string)textField2.getText()) < 7)
				{
					textField2.setText(stringArray3[i]);
					((JComponent)textField2).setEnabled(true);
				}
				else
				{
					java.lang.System.@out.println("No Space to Put CM IP");
				}
				// intValue2 grows whenever the address was stored in stringArray3, including when
				// no field had room and only the message was printed.
				intValue2++;
			}
			// The input is cleared on every path that reaches here, whether or not a field
			// received the address.
			textField30.setText("");
		}
	}
}
