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
		/// surrounding whitespace. The certificate status label depends on setAutoscrolls, so that
		/// flag should already be set by getNumTraceFiles before this runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void getRouteSelectTimeout()
		{
			// The title is built from the preference title, the version string and the release
			// text, joined by single spaces.
			setTitle(new StringBuffer().append(dff.getString("KEY_JTAPI_PREF")).append(" ").append(new CalranexJtapiVersion().getVersion()).append(" ").append(dff.getString("KEY_RELEASE")).toString());
			gridy.setTitleAt(0, String.instancehelper_trim(dff.getString("KEY_JTAPI_TRACE")));
			gridy.setTitleAt(1, String.instancehelper_trim(dff.getString("KEY_LOG_DESTINATION")));
			gridy.setTitleAt(2, String.instancehelper_trim(dff.getString("KEY_CALLMANAGER")));
			gridy.setTitleAt(3, String.instancehelper_trim(dff.getString("KEY_ADVANCED")));
			gridy.setTitleAt(4, String.instancehelper_trim(dff.getString("KEY_SECURITY")));
			gridy.setTitleAt(5, String.instancehelper_trim(dff.getString("KEY_LANGUAGE_NAME")));
			dgu.setText(String.instancehelper_trim(dff.getString("KEY_TRACE_LEVELS")));
			dgv.setText(String.instancehelper_trim(dff.getString("KEY_DEBUG_LEVELS")));
			dfy.setText(String.instancehelper_trim(dff.getString("KEY_ADD")));
			dfx.setText(String.instancehelper_trim(dff.getString("KEY_REMOVE")));
			dfw.setText(String.instancehelper_trim(dff.getString("KEY_OK")));
			dfv.setText(String.instancehelper_trim(dff.getString("KEY_CANCEL")));
			dgp.setText(String.instancehelper_trim(dff.getString("KEY_USE_JAVA_CONSOLE")));
			dgn.setText(String.instancehelper_trim(dff.getString("KEY_USE_RT_LOG_FILE")));
			dgp.setText(String.instancehelper_trim(dff.getString("KEY_USE_JAVA_CONSOLE")));
			dgn.setText(String.instancehelper_trim(dff.getString("KEY_USE_RT_LOG_FILE")));
			getUseFileTrace.setText(String.instancehelper_trim(dff.getString("KEY_MAX_NM_LOG_FILE")));
			getUseAlarmService.setText(String.instancehelper_trim(dff.getString("KEY_MAX_NM_LOG_FILE_SZ")));
			getUseSyslog.setText(String.instancehelper_trim(dff.getString("KEY_PATH")));
			getText.setText(String.instancehelper_trim(dff.getString("KEY_DIR_NAME_BASE")));
			getTraceFileSize.setText(String.instancehelper_trim(dff.getString("KEY_FILE_NAME_BASE")));
			getTraceDirectory.setText(String.instancehelper_trim(dff.getString("KEY_FILE_NAME_EXT")));
			dgw.setText(String.instancehelper_trim(dff.getString("KEY_NEW_CALLMANAGER")));
			dgo.setText(String.instancehelper_trim(dff.getString("KEY_USE_SAME_DIR")));
			dgm.setText(String.instancehelper_trim(dff.getString("KEY_USE_SYSLOG")));
			dhi.setText(String.instancehelper_trim(dff.getString("KEY_COLLECTOR")));
			getSystemResource.setText(String.instancehelper_trim(dff.getString("KEY_PORT_NM")));
			dgj.setText(String.instancehelper_trim(dff.getString("KEY_EN_PERIODIC_WKUP")));
			setLayout.setText(String.instancehelper_trim(dff.getString("KEY_SEC_TRACE_LEVEL")));
			setMinimumSize.setText(String.instancehelper_trim(dff.getString("KEY_SEC_TRACE_ENABLED")));
			setAlignmentX.setText(String.instancehelper_trim(dff.getString("KEY_JTAPI_SECURITY_OPTION")));
			setAlignmentY.setText(String.instancehelper_trim(dff.getString("KEY_JTAPI_FIPS_COMPLIANT")));
			setBackground.setText(String.instancehelper_trim(dff.getString("KEY_JTAPI_CERTIFICATE_STATUS")));
			// setAutoscrolls holds the certificate status read from the security properties. The
			// stored flag picks the label here, while getNumTraceFiles picks it from whether the
			// certificate file exists.
			if (setAutoscrolls)
			{
				setBorder.setText(String.instancehelper_trim(dff.getString("KEY_UPDATED")));
			}
			else
			{
				setBorder.setText(String.instancehelper_trim(dff.getString("KEY_NOT_UPDATED")));
			}
			setForeground.setText(String.instancehelper_trim(dff.getString("KEY_JTAPI_USER_NAME")));
			setHorizontalAlignment.setText(String.instancehelper_trim(dff.getString("KEY_JTAPI_USER_INSTANCE_ID")));
			setHorizontalTextPosition.setText(String.instancehelper_trim(dff.getString("KEY_JTAPI_AUTHERIZATION_CODE")));
			setJTAPINotificationPort.setText(String.instancehelper_trim(dff.getString("KEY_JTAPI_TFTP_SERVER")));
			setPreferredSize.setText(String.instancehelper_trim(dff.getString("KEY_JTAPI_TFTP_SERVER_PORT")));
			setJtapiPostConditionTimeout.setText(String.instancehelper_trim(dff.getString("KEY_JTAPI_CAPF_SERVER")));
			setPeriodicWakeupEnabled.setText(String.instancehelper_trim(dff.getString("KEY_JTAPI_CAPF_SERVER_PORT")));
			setLanguage.setText(String.instancehelper_trim(dff.getString("KEY_JTAPI_CERTIFICATE_PATH")));
			setLanguageTFTPServerIP.setText(String.instancehelper_trim(dff.getString("KEY_JTAPI_CERTIFICATE_PASSPHRASE")));
			setFileNameExtension.setText(String.instancehelper_trim(dff.getString("KEY_DELETE_CERTIFICATE")));
			setFont.setText(String.instancehelper_trim(dff.getString("KEY_UPDATE_CERTIFICATE")));
			getUseSameDir.setText(String.instancehelper_trim(dff.getString("KEY_PERIODIC_WKUP_INVL")));
			dgk.setText(String.instancehelper_trim(dff.getString("KEY_EN_QUEUE_STAT")));
			getVersion.setText(String.instancehelper_trim(dff.getString("KEY_QUEUE_SZ_THRESHOLD")));
			dhh.setText(String.instancehelper_trim(dff.getString("KEY_CTI_REQ_TIMEOUT")));
			gridwidth.setText(String.instancehelper_trim(dff.getString("KEY_SRV_HTBT_INTVL")));
			getUseJavaConsoleTrace.setText(String.instancehelper_trim(dff.getString("KEY_PROVIDER_OPEN_TIMEOUT")));
			getUseProgressAsDisconnectedCauses.setText(String.instancehelper_trim(dff.getString("KEY_PROVIDER_RETRY_INTVL")));
			gridheight.setText(String.instancehelper_trim(dff.getString("KEY_ROUTE_SELECT_TIMEOUT")));
			dgl.setText(String.instancehelper_trim(dff.getString("KEY_ENABLE_ALARM_SERVICE")));
			getTraceNames.setText(String.instancehelper_trim(dff.getString("KEY_HOST_NAME")));
			getTracePath.setText(String.instancehelper_trim(dff.getString("KEY_HOST_PORT")));
			// The casts assume these panels were given a TitledBorder. Any other border type
			// throws a cast exception.
			dfo = (TitledBorder)dgr.getBorder();
			dfo.setTitle(String.instancehelper_trim(dff.getString("KEY_ALARM_SRV_SETTING")));
			dfo = (TitledBorder)dgs.getBorder();
			dfo.setTitle(String.instancehelper_trim(dff.getString("KEY_SYSLOG_SETTING")));
			dfo = (TitledBorder)dgt.getBorder();
			dfo.setTitle(String.instancehelper_trim(dff.getString("KEY_LOG_FILE_SETTING")));
			setProviderRetryInterval.setText(String.instancehelper_trim(dff.getString("KEY_JTAPI_TFTP_SERVER")));
			setQueueSizeThreshold.setText(String.instancehelper_trim(dff.getString("KEY_UPDATE")));
			dgu.setText(String.instancehelper_trim(dff.getString("KEY_TRACE_LEVELS")));
			// This text is set without trimming, unlike the other labels.
			dgx.setText(dff.getString("KEY_SELECT_LANGUAGE"));
			getTraceValue.setText(String.instancehelper_trim(dff.getString("KEY_JTAPI_POSTCONDITION_TIMEOUT")));
			gridx.setText(String.instancehelper_trim(dff.getString("KEY_USE_PROGRESS_AS_DISCONNECTED_ENABLED")));
			// Style 1 is bold in AWT Font constants. The call-server list border uses a bold
			// 12-point Dialog font with a black title.
			Font font = new Font("Dialog", 1, 12);
			((JComponent)dhg).setBorder(new TitledBorder(null, String.instancehelper_trim(dff.getString("KEY_CALLMANAGER_LIST")), 0, 0, font, new Color(0, 0, 0)));
		}

		/// <summary>
		/// Enables or disables the log-file widgets to match dgn. Each call also registers a fresh
		/// dq item listener on dfj[dez], so repeated calls add repeated listeners.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void getKeyCode()
		{
			((JComponent)ipady).setEnabled(dgn.isSelected());
			((JComponent)isEmpty).setEnabled(dgn.isSelected());
			((JComponent)isSelected).setEnabled(dgn.isSelected());
			((JComponent)lastIndexOf).setEnabled(dgn.isSelected());
			((JComponent)length).setEnabled(dgn.isSelected());
			((JComponent)load).setEnabled(dgn.isSelected());
			((JComponent)dgo).setEnabled(dgn.isSelected());
			((JComponent)getUseFileTrace).setEnabled(dgn.isSelected());
			((JComponent)getUseAlarmService).setEnabled(dgn.isSelected());
			((JComponent)getUseSyslog).setEnabled(dgn.isSelected());
			((JComponent)getText).setEnabled(dgn.isSelected());
			((JComponent)getTraceFileSize).setEnabled(dgn.isSelected());
			((JComponent)getTraceDirectory).setEnabled(dgn.isSelected());
			dfj[dez].addItemListener(new dq(this));
		}

		/// <summary>
		/// Follows the syslog checkbox dgm. Its widgets and panel are enabled only while it is
		/// selected, and the panel title is greyed when it is off.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void getLanguageTFTPServerIP()
		{
			bool selected = dgm.isSelected();
			((JComponent)insets).setEnabled(selected);
			((JComponent)ipadx).setEnabled(selected);
			((JComponent)dhi).setEnabled(selected);
			((JComponent)getSystemResource).setEnabled(selected);
			((JComponent)dgs).setEnabled(selected);
			if (!selected)
			{
				// Grey title colour used to show a disabled panel. Black below restores the
				// enabled look.
				Color titleColor = new Color(102, 102, 103);
				dfo = (TitledBorder)((JComponent)dgs).getBorder();
				dfo.setTitleColor(titleColor);
			}
			else
			{
				Color titleColor = new Color(0, 0, 0);
				dfo = (TitledBorder)((JComponent)dgs).getBorder();
				dfo.setTitleColor(titleColor);
			}
		}

		/// <summary>
		/// Follows the alarm-service checkbox dgl, enabling or disabling the host and port inputs
		/// and panel dgr. The panel title is greyed in the same way as the syslog panel.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void getPeriodicWakeupInterval()
		{
			bool selected = dgl.isSelected();
			((JComponent)setAlarmServiceHostname).setEnabled(selected);
			((JComponent)insertItemAt).setEnabled(selected);
			((JComponent)getTraceNames).setEnabled(selected);
			((JComponent)getTracePath).setEnabled(selected);
			((JComponent)dgr).setEnabled(selected);
			if (!selected)
			{
				Color titleColor = new Color(102, 102, 103);
				dfo = (TitledBorder)((JComponent)dgr).getBorder();
				dfo.setTitleColor(titleColor);
			}
			else
			{
				Color titleColor = new Color(0, 0, 0);
				dfo = (TitledBorder)((JComponent)dgr).getBorder();
				dfo.setTitleColor(titleColor);
			}
		}

		/// <summary>
		/// Each interval or threshold input is enabled by its own checkbox. The stored numeric
		/// values are written into the fields whether or not the fields are enabled.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void getMessage()
		{
			((JComponent)getUseSameDir).setEnabled(dgj.isSelected());
			((JComponent)parseInt).setEnabled(dgj.isSelected());
			((JComponent)getVersion).setEnabled(dgk.isSelected());
			((JComponent)println).setEnabled(dgk.isSelected());
			// Integers are shown in decimal through Integer.toString. For example, an interval of
			// 30 appears as "30".
			parseInt.setText(Integer.toString(dex.getPeriodicWakeupInterval()));
			println.setText(Integer.toString(dex.getQueueSizeThreshold()));
			read.setText(Integer.toString(dex.getCtiRequestTimeout()));
			remove.setText(Integer.toString(dex.getProviderOpenRequestTimeout()));
			removeAllItems.setText(Integer.toString(dex.getProviderRetryInterval()));
			replaceAll.setText(Integer.toString(dex.getDesiredServerHeartbeatInterval()));
			save.setText(Integer.toString(dex.getRouteSelectTimeout()));
		}

		/// <summary>
		/// Loads the alarm-service settings. The host and port text is filled only when the service
		/// is enabled; otherwise the fields keep whatever text they already had.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void getSecurityTraceEnable()
		{
			bool useAlarmService = dex.getUseAlarmService();
			dgl.setSelected(useAlarmService);
			if (useAlarmService)
			{
				setAlarmServiceHostname.setText(dex.getAlarmServiceHostname());
				insertItemAt.setText(String.valueOf(dex.getAlarmServicePort()));
			}
			getSecurityTracelevel();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void getSelectedIndex()
		{
			bool selected = dgm.isSelected();
			((JComponent)insets).setEnabled(selected);
			((JComponent)ipadx).setEnabled(selected);
			((JComponent)dhi).setEnabled(selected);
			((JComponent)getSystemResource).setEnabled(selected);
			((JComponent)dgs).setEnabled(selected);
			if (!selected)
			{
				Color titleColor = new Color(102, 102, 103);
				dfo = (TitledBorder)((JComponent)dgs).getBorder();
				dfo.setTitleColor(titleColor);
			}
			else
			{
				Color titleColor = new Color(0, 0, 0);
				dfo = (TitledBorder)((JComponent)dgs).getBorder();
				dfo.setTitleColor(titleColor);
			}
		}

		/// <summary>
		/// Follows the log-file checkbox dgn for every log-file widget and the dgt panel, with the
		/// same grey or black title handling as the other panels.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void getSelectedItem()
		{
			bool selected = dgn.isSelected();
			((JComponent)dgz).setEnabled(selected);
			((JComponent)dgo).setEnabled(selected);
			((JComponent)getUseSyslog).setEnabled(selected);
			((JComponent)getText).setEnabled(selected);
			((JComponent)getTraceFileSize).setEnabled(selected);
			((JComponent)getTraceDirectory).setEnabled(selected);
			((JComponent)getUseFileTrace).setEnabled(selected);
			((JComponent)getUseAlarmService).setEnabled(selected);
			((JComponent)ipady).setEnabled(selected);
			((JComponent)isEmpty).setEnabled(selected);
			((JComponent)isSelected).setEnabled(selected);
			((JComponent)lastIndexOf).setEnabled(selected);
			((JComponent)length).setEnabled(selected);
			((JComponent)load).setEnabled(selected);
			((JComponent)dgt).setEnabled(selected);
			if (!selected)
			{
				Color titleColor = new Color(102, 102, 103);
				dfo = (TitledBorder)((JComponent)dgt).getBorder();
				dfo.setTitleColor(titleColor);
			}
			else
			{
				Color titleColor = new Color(0, 0, 0);
				dfo = (TitledBorder)((JComponent)dgt).getBorder();
				dfo.setTitleColor(titleColor);
			}
		}

		/// <summary>
		/// Loads security settings from the instance property table. A non-empty table must contain
		/// every key read below: a missing Boolean key makes booleanValue fail on null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void getNumTraceFiles()
		{
			setMinimumSize.setSelected(dex.getSecurityTraceEnable());
			getID();
			Hashtable securityPropertyForInstance = dex.getSecurityPropertyForInstance();
			if (!securityPropertyForInstance.isEmpty())
			{
				Boolean value = (Boolean)((Hashtable)securityPropertyForInstance).get("securityOption");
				setAlignmentX.setSelected(value.booleanValue());
				Boolean value2 = (Boolean)((Hashtable)securityPropertyForInstance).get("FIPSCompliant");
				setAlignmentY.setSelected(value2.booleanValue());
				Boolean value3 = (Boolean)((Hashtable)securityPropertyForInstance).get("certificateStatus");
				// Stored for getRouteSelectTimeout, which uses it to choose the status label text.
				setAutoscrolls = value3.booleanValue();
				setCtiRequestTimeout.setText((string)((Hashtable)securityPropertyForInstance).get("user"));
				setDebuggingValue.setText((string)((Hashtable)securityPropertyForInstance).get("instanceID"));
				setDesiredServerHeartbeatInterval.setText((string)((Hashtable)securityPropertyForInstance).get("AuthCode"));
				setDisabledTextColor.setText((string)((Hashtable)securityPropertyForInstance).get("TFTP"));
				setEditable.setText((string)((Hashtable)securityPropertyForInstance).get("CAPF"));
				setEnabled.setText((string)((Hashtable)securityPropertyForInstance).get("CertPath"));
				// The passphrase field is always cleared and is never filled from the stored
				// properties.
				setFileNameBase.setText("");
				setPeriodicWakeupInterval.setText((string)((Hashtable)securityPropertyForInstance).get("TFTPPort"));
				setNumTraceFiles.setText((string)((Hashtable)securityPropertyForInstance).get("CAPFPort"));
				// The certificate file path is CertPath, then the client store name, "-", the user
				// and "-" with the instance ID. For example, path "c:/certs/" with store "store",
				// user "u1" and ID "7" gives "c:/certs/storeu1-7". There is no separator between
				// the path and the store name, so CertPath must end with its own separator.
				string pathname = new StringBuffer().append((string)((Hashtable)securityPropertyForInstance).get("CertPath")).append(dex.getClientCertStore()).append("-").append((string)((Hashtable)securityPropertyForInstance).get("user")).append("-").append((string)((Hashtable)securityPropertyForInstance).get("instanceID")).toString();
				File file = new File(pathname);
				// Certificate status is "updated" only when that file exists on disk.
				setBorder.setText(file.exists() ? String.instancehelper_trim(dff.getString("KEY_UPDATED")) : String.instancehelper_trim(dff.getString("KEY_NOT_UPDATED")));
				return;
			}
			// With no stored properties, every option is cleared and the TFTP and CAPF port fields
			// get fixed default text.
			setAlignmentX.setSelected(false);
			setAlignmentY.setSelected(false);
			setAutoscrolls = false;
			setBorder.setText(String.instancehelper_trim(dff.getString("KEY_NOT_UPDATED")));
			setCtiRequestTimeout.setText("");
			setDebuggingValue.setText("");
			setDesiredServerHeartbeatInterval.setText("");
			setDisabledTextColor.setText("");
			setEditable.setText("");
			setEnabled.setText("");
			setFileNameBase.setText("");
			setPeriodicWakeupInterval.setText("69");
			setNumTraceFiles.setText("3804");
		}

		/// <summary>
		/// Fills the language combo box from dfn and selects the entry whose text matches the
		/// localized KEY_LANGUAGE string. If nothing matches, dfc keeps its previous value and that
		/// index is selected.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void getJTAPINotificationPort()
		{
			string @string = dff.getString("KEY_LANGUAGE");
			for (int i = 0; i < dfn.Length; i++)
			{
				dgq.addItem(dfn[i]);
			}
			dgq.setSelectedItem(@string);
			for (int i = 0; i < dfn.Length; i++)
			{
				if (String.instancehelper_equals(Object.instancehelper_toString(dgq.getSelectedItem()), dfn[i]))
				{
					dfc = i;
					break;
				}
			}
			dgq.setSelectedIndex(dfc);
			((JComponent)dgq).setVisible(true);
		}

		/// <summary>
		/// Removes the call-server entry at index dfa from the ten-slot list dfk. Later entries
		/// shift down one place and the last slot is blanked. A negative dfa leaves everything
		/// unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void getProperties()
		{
			int num = dfa;
			if (num < 0)
			{
				return;
			}
			int i;
			// Shifts dfk entries down. For example, with dfa = 2, slot 3 moves to 2, slot 4 moves
			// to 3, and so on up to slot 9 moving to 8. Slot 9 is then set to "".
			for (i = num; i < 9; i++)
			{
				dfk[i] = dfk[i + 1];
			}
			dfk[i] = "";
			// The entry count dfb never drops below zero.
			if (dfb > 0)
			{
				dfb--;
			}
			// The ten text fields mirror the shift. Each field at or after the removed position
			// takes the text of the next field, and the last field dga is emptied.
			if (dfa < 1)
			{
				dfz.setText(dgb.getText());
			}
			if (dfa < 2)
			{
				dgb.setText(dgc.getText());
			}
			if (dfa < 3)
			{
				dgc.setText(dgd.getText());
			}
			if (dfa < 4)
			{
				dgd.setText(dge.getText());
			}
			if (dfa < 5)
			{
				dge.setText(dgf.getText());
			}
			if (dfa < 6)
			{
				dgf.setText(dgg.getText());
			}
			if (dfa < 7)
			{
				dgg.setText(dgh.getText());
			}
			if (dfa < 8)
			{
				dgh.setText(dgi.getText());
			}
			if (dfa < 9)
			{
				dgi.setText(dga.getText());
			}
			dga.setText("");
		}

		/// <summary>
		/// Adds the address typed into indexOf as a new call-server entry. At most ten entries are
		/// allowed: when dfb is 10, a message is printed and nothing is added.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void getPeriodicWakeupEnabled()
		{
			int num = dfb;
			if (num == 10)
			{
				java.lang.System.@out.println(new StringBuffer().append("Please Increment Call Manager Count = ").append(num).toString());
				return;
			}
			if (indexOf.getText() == null || String.instancehelper_length((string)indexOf.getText()) > 43 || String.instancehelper_length((string)indexOf.getText()) < 7)
			{
				indexOf.setText("");
				return;
			}
			int i;
			// Only the first dfb entries are compared. An exact duplicate is discarded and the
			// input cleared.
			for (i = 0; i < num; i++)
			{
				if (String.instancehelper_equals(dfk[i], indexOf.getText() as string))
				{
					indexOf.setText("");
					return;
				}
			}
			// After the loop finishes without a match, i equals dfb, so the new address is stored
			// at the next free index.
			if (i == num)
			{
				dfk[i] = (string)indexOf.getText();
				// Display fields are filled in order. A field whose text is shorter than 7
				// characters counts as empty, so the first such field receives the address and is
				// enabled.
				if (String.instancehelper_length((string)dfz.getText()) < 7)
				{
					dfz.setText(dfk[i]);
					((JComponent)dfz).setEnabled(true);
				}
				else if (String.instancehelper_length((string)dgb.getText()) < 7)
				{
					dgb.setText(dfk[i]);
					((JComponent)dgb).setEnabled(true);
				}
				else if (String.instancehelper_length((string)dgc.getText()) < 7)
				{
					dgc.setText(dfk[i]);
					((JComponent)dgc).setEnabled(true);
				}
				else if (String.instancehelper_length((string)dgd.getText()) < 7)
				{
					dgd.setText(dfk[i]);
					((JComponent)dgd).setEnabled(true);
				}
				else if (String.instancehelper_length((string)dge.getText()) < 7)
				{
					dge.setText(dfk[i]);
					((JComponent)dge).setEnabled(true);
				}
				else if (String.instancehelper_length((string)dgf.getText()) < 7)
				{
					dgf.setText(dfk[i]);
					((JComponent)dgf).setEnabled(true);
				}
				else if (String.instancehelper_length((string)dgg.getText()) < 7)
				{
					dgg.setText(dfk[i]);
					((JComponent)dgg).setEnabled(true);
				}
				else if (String.instancehelper_length((string)dgh.getText()) < 7)
				{
					dgh.setText(dfk[i]);
					((JComponent)dgh).setEnabled(true);
				}
				else if (String.instancehelper_length((string)dgi.getText()) < 7)
				{
					dgi.setText(dfk[i]);
					((JComponent)dgi).setEnabled(true);
				}
				else if (String.instancehelper_length((string)dga.getText()) < 7)
				{
					dga.setText(dfk[i]);
					((JComponent)dga).setEnabled(true);
				}
				else
				{
					java.lang.System.@out.println("No Space to Put CM IP");
				}
				// The count is incremented even when no display field was free.
				dfb++;
			}
			// The input field is cleared after every path that reaches the end.
			indexOf.setText("");
		}
	}
}
