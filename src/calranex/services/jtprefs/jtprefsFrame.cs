/*
 * Holds the state and event handlers of a Swing preferences window built on a JTAPIProperties
 * instance and a JTAPILocaleProperties instance. The one-letter static methods are entry points
 * that listener code calls with the frame and an AWT event; each forwards to one private handler
 * or exposes one field. Button handlers come in key and mouse pairs that both run the same action,
 * so keyboard activation behaves like a click. Item handlers enable or disable dependent controls
 * from a checkbox's state, and several component-event handlers disable button3 and button4.
 * showSecurityProperties fills the security controls from the stored properties for one user and
 * instance pair, or resets them to defaults when nothing is stored.
 */
using System;

namespace com.calranex.services.jtprefs
{
	[Serializable]
	public partial class jtprefsFrame : javax.swing.JFrame
	{
		/// <summary>
		/// Source of the debugging names, the per-instance security tables and the client
		/// certificate store name; B(frame) returns it to code outside the class.
		/// </summary>
		private com.calranex.jtapi.JTAPIProperties jtapiProperties;
		private string stringValue1;
		/// <summary>
		/// Index into traceCheckBoxes; the checkbox at this index controls whether every debug
		/// checkbox is enabled.
		/// </summary>
		private int traceIndex;
		private int intValue1;
		private int intValue2;
		private int intValue3;
		private string[] stringArray1;
		private string[] stringArray2;
		/// <summary>
		/// Supplies the localized KEY_UPDATED and KEY_NOT_UPDATED strings shown in
		/// keyStatusTextField; D(frame) returns it.
		/// </summary>
		private JTAPILocaleProperties localeProperties;
		private java.awt.GridBagConstraints constraints1;
		/// <summary>
		/// Its entries are enabled or disabled together by debugCheckBoxItemStateChanged, which
		/// indexes from 0 up to the number of debugging names.
		/// </summary>
		private javax.swing.JCheckBox[] debugCheckBoxes;
		private java.awt.GridBagConstraints constraints2;
		private javax.swing.JCheckBox[] traceCheckBoxes;
		private string[] stringArray3;
		private string[] stringArray4;
		private string[] stringArray5;
		private string[] stringArray6;
		private javax.swing.border.TitledBorder titledBorder;
		internal bool[] boolArray1;
		internal bool[] boolArray2;
		private bool boolValue1;
		private string stringValue2;
		private string stringValue3;
		private bool boolValue2;
		private javax.swing.JButton button1;
		private javax.swing.JButton button2;
		private javax.swing.JButton button3;
		private javax.swing.JButton button4;
		private javax.swing.JTextField textField1;
		private javax.swing.JTextField textField2;
		private javax.swing.JTextField textField3;
		private javax.swing.JTextField textField4;
		private javax.swing.JTextField textField5;
		private javax.swing.JTextField textField6;
		private javax.swing.JTextField textField7;
		private javax.swing.JTextField textField8;
		private javax.swing.JTextField textField9;
		private javax.swing.JTextField textField10;
		private javax.swing.JCheckBox checkBox1;
		private javax.swing.JCheckBox checkBox2;
		private javax.swing.JCheckBox checkBox3;
		private javax.swing.JCheckBox checkBox4;
		private javax.swing.JCheckBox checkBox5;
		private javax.swing.JCheckBox checkBox6;
		private javax.swing.JCheckBox checkBox7;
		private javax.swing.JComboBox comboBox1;
		private javax.swing.JLabel label1;
		private javax.swing.JLabel label2;
		private javax.swing.JLabel label3;
		private javax.swing.JLabel label4;
		private javax.swing.JLabel label5;
		private javax.swing.JLabel label6;
		private javax.swing.JLabel label7;
		private javax.swing.JPanel panel1;
		private javax.swing.JPanel panel2;
		private javax.swing.JPanel panel3;
		private javax.swing.JPanel panel4;
		private javax.swing.JPanel panel5;
		private javax.swing.JPanel panel6;
		private javax.swing.JPanel panel7;
		private javax.swing.JPanel panel8;
		private javax.swing.JPanel panel9;
		private javax.swing.JTextField textField11;
		private javax.swing.JTextField textField12;
		private javax.swing.JTextField textField13;
		private javax.swing.JTextField textField14;
		private javax.swing.JTextField textField15;
		private javax.swing.JTextField textField16;
		private javax.swing.JTextField textField17;
		private javax.swing.JTextField textField18;
		private javax.swing.JTextField textField19;
		private javax.swing.JTextField textField20;
		private javax.swing.JTextField textField21;
		private javax.swing.JTextField textField22;
		private javax.swing.JTextField textField23;
		private javax.swing.JTextField textField24;
		private javax.swing.JTextField textField25;
		private javax.swing.JTextField textField26;
		private javax.swing.JTextField textField27;
		private javax.swing.JTextField textField28;
		private javax.swing.JTextField textField29;
		private javax.swing.JTabbedPane tabbedPane;
		private javax.swing.JTextField textField30;
		private javax.swing.JTextField textField31;
		private javax.swing.JTextField textField32;
		private javax.swing.JTextField textField33;
		private javax.swing.JTextField textField34;
		private javax.swing.JTextField textField35;
		private javax.swing.JTextField textField36;
		private javax.swing.JTextField textField37;
		private javax.swing.JTextField textField38;
		private javax.swing.JTextField textField39;
		private javax.swing.JTextField textField40;
		private javax.swing.JTextField textField41;
		private javax.swing.JTextField textField42;
		private javax.swing.JTextField textField43;
		private javax.swing.JTextField textField44;
		private javax.swing.JTextField textField45;
		private javax.swing.JTextField textField46;
		private javax.swing.JTextField textField47;
		private javax.swing.JTextField textField48;
		private javax.swing.JTextField textField49;
		private javax.swing.JPanel panel10;
		private javax.swing.JCheckBox securityCheckBox;
		private javax.swing.JCheckBox fipsCompliantCheckBox;
		/// <summary>
		/// Copied from the "certificateStatus" entry of the security table, and set to false when
		/// no table is stored.
		/// </summary>
		private bool certificateStatus;
		private javax.swing.JTextField textField50;
		/// <summary>
		/// Shows whether a client key file exists for the current user and instance; it is filled
		/// only by showSecurityProperties.
		/// </summary>
		private javax.swing.JTextField keyStatusTextField;
		private javax.swing.JTextField userTextField;
		private javax.swing.JTextField instanceIdTextField;
		private javax.swing.JTextField authCodeTextField;
		private javax.swing.JTextField tftpTextField;
		private javax.swing.JTextField capfTextField;
		private javax.swing.JTextField certPathTextField;
		private javax.swing.JTextField textField51;
		private javax.swing.JButton button5;
		private javax.swing.JButton button6;
		private javax.swing.JTextField textField52;
		private javax.swing.JTextField textField53;
		private javax.swing.JTextField textField54;
		private javax.swing.JTextField textField55;
		private javax.swing.JTextField textField56;
		private javax.swing.JTextField textField57;
		private javax.swing.JTextField textField58;
		private javax.swing.JTextField textField59;
		private javax.swing.JComboBox comboBox2;
		private javax.swing.JCheckBox checkBox8;
		private javax.swing.JTextField capfPortTextField;
		private javax.swing.JTextField textField60;
		/// <summary>
		/// The port fields are loaded from "TFTPPort" and "CAPFPort" when a security table exists,
		/// and otherwise get "69" and "3804".
		/// </summary>
		private javax.swing.JTextField tftpPortTextField;
		private javax.swing.JTextField textField61;
		private javax.swing.JTextField textField62;
		private javax.swing.JTextField textField63;
		private javax.swing.JButton button7;

		internal static void I(jtprefsFrame frame, java.awt.@event.WindowEvent e)
		{
			frame.getFileNameExtension(e);
		}

		internal static void C(jtprefsFrame frame, java.awt.@event.ComponentEvent e)
		{
			frame.getDebuggingValue(e);
		}

		internal static void I(jtprefsFrame frame, java.awt.@event.MouseEvent e)
		{
			frame.addItemListener(e);
		}

		internal static void I(jtprefsFrame frame, java.awt.@event.ComponentEvent e)
		{
			frame.getDebuggingNames(e);
		}

		internal static void B(jtprefsFrame frame, java.awt.@event.ComponentEvent e)
		{
			frame.disableButtonsOnComponentEvent3(e);
		}

		internal static void B(jtprefsFrame frame, java.awt.@event.ItemEvent e)
		{
			frame.checkBox1ItemStateChanged(e);
		}

		internal static void C(jtprefsFrame frame, java.awt.@event.ActionEvent e)
		{
			frame.ignoredActionPerformed3(e);
		}

		internal static void D(jtprefsFrame frame, java.awt.@event.ItemEvent e)
		{
			frame.checkBox2ItemStateChanged(e);
		}

		internal static void D(jtprefsFrame frame, java.awt.@event.ComponentEvent e)
		{
			frame.disableButtonsOnComponentEvent2(e);
		}

		internal static void Z(jtprefsFrame frame, java.awt.@event.MouseEvent e)
		{
			frame.command6MouseEvent(e);
		}

		internal static void I(jtprefsFrame frame, java.awt.@event.KeyEvent e)
		{
			frame.command6KeyEvent(e);
		}

		internal static void C(jtprefsFrame frame, java.awt.@event.MouseEvent e)
		{
			frame.command5MouseEvent(e);
		}

		internal static void Z(jtprefsFrame frame, java.awt.@event.KeyEvent e)
		{
			frame.command5KeyEvent(e);
		}

		internal static void Z(jtprefsFrame frame, java.awt.@event.ComponentEvent e)
		{
			frame.getCtiRequestTimeout(e);
		}

		internal static void F(jtprefsFrame frame, java.awt.@event.ComponentEvent e)
		{
			frame.disableButtonsOnComponentEvent1(e);
		}

		internal static void F(jtprefsFrame frame, java.awt.@event.ItemEvent e)
		{
			frame.optionItemStateChanged(e);
		}

		internal static void B(jtprefsFrame frame, java.awt.@event.MouseEvent e)
		{
			frame.command4MouseEvent(e);
		}

		internal static void C(jtprefsFrame frame, java.awt.@event.KeyEvent e)
		{
			frame.command4KeyEvent(e);
		}

		internal static void D(jtprefsFrame frame, java.awt.@event.MouseEvent e)
		{
			frame.command3MouseEvent(e);
		}

		internal static void B(jtprefsFrame frame, java.awt.@event.KeyEvent e)
		{
			frame.command3KeyEvent(e);
		}

		internal static void F(jtprefsFrame frame, java.awt.@event.MouseEvent e)
		{
			frame.command2MouseEvent(e);
		}

		internal static void D(jtprefsFrame frame, java.awt.@event.KeyEvent e)
		{
			frame.command2KeyEvent(e);
		}

		internal static void J(jtprefsFrame frame, java.awt.@event.MouseEvent e)
		{
			frame.command1MouseEvent(e);
		}

		internal static void I(jtprefsFrame frame, java.awt.@event.ItemEvent e)
		{
			frame.booleanValue(e);
		}

		internal static void F(jtprefsFrame frame, java.awt.@event.KeyEvent e)
		{
			frame.command1KeyEvent(e);
		}

		internal static void B(jtprefsFrame frame, java.awt.@event.ActionEvent e)
		{
			frame.ignoredActionPerformed2(e);
		}

		internal static void S(jtprefsFrame frame, java.awt.@event.MouseEvent e)
		{
			frame.exitMouseEvent(e);
		}

		internal static void J(jtprefsFrame frame, java.awt.@event.KeyEvent e)
		{
			frame.exitKeyEvent(e);
		}

		internal static void D(jtprefsFrame frame, java.awt.@event.ActionEvent e)
		{
			frame.ignoredActionPerformed1(e);
		}

		internal static void J(jtprefsFrame frame, java.awt.@event.ItemEvent e)
		{
			frame.debugCheckBoxItemStateChanged(e);
		}

		internal static void Z(jtprefsFrame frame, java.awt.@event.ItemEvent e)
		{
			frame.anchor(e);
		}

		internal static void C(jtprefsFrame frame, java.awt.@event.ItemEvent e)
		{
			frame.append(e);
		}

		internal static void I(jtprefsFrame frame, java.awt.@event.FocusEvent e)
		{
			frame.addKeyListener(e);
		}

		/// <summary>
		/// Stores the flag and returns the same value, so a caller can assign it and test it in one
		/// expression.
		/// </summary>
		internal static bool I(jtprefsFrame frame, bool value)
		{
			frame.boolValue1 = value;
			return value;
		}

		internal static void I(jtprefsFrame frame, java.awt.@event.ActionEvent e)
		{
			frame.addMouseListener(e);
		}

		internal static void Z(jtprefsFrame frame, java.awt.@event.ActionEvent e)
		{
			frame.addItem(e);
		}

		/// <summary>
		/// This accessor and the ones below hand out the frame's private controls and properties
		/// objects to code that holds only a frame reference.
		/// </summary>
		internal static javax.swing.JTextField I(jtprefsFrame frame)
		{
			return frame.userTextField;
		}

		internal static javax.swing.JTextField Z(jtprefsFrame frame)
		{
			return frame.instanceIdTextField;
		}

		/// <summary>
		/// Lets outside code reload the security section for a chosen user and instanceId pair
		/// through the private method.
		/// </summary>
		internal static void I(jtprefsFrame frame, string user, string instanceId)
		{
			frame.showSecurityProperties(user, instanceId);
		}

		internal static javax.swing.JTextField C(jtprefsFrame frame)
		{
			return frame.textField62;
		}

		internal static com.calranex.jtapi.JTAPIProperties B(jtprefsFrame frame)
		{
			return frame.jtapiProperties;
		}

		internal static JTAPILocaleProperties D(jtprefsFrame frame)
		{
			return frame.localeProperties;
		}

		/// <summary>
		/// Looks up the stored security table for the user and instanceId pair and copies each
		/// entry into its control; the key status comes from whether a certificate file exists on
		/// disk rather than from the table.
		/// </summary>
		private void showSecurityProperties(string user, string instanceId)
		{
			java.util.Hashtable ht = jtapiProperties.getSecurityPropertyForInstance(user, instanceId);
			// An empty table means nothing is stored for this pair, and the else branch then
			// resets every security control.
			if (!ht.isEmpty())
			{
				// A non-empty table is expected to hold Boolean values under securityOption,
				// FIPSCompliant and certificateStatus; a missing key returns null, and
				// booleanValue() on it would throw.
				java.lang.Boolean boolean = (java.lang.Boolean)ht.get("securityOption");
				securityCheckBox.setSelected(boolean.booleanValue());
				java.lang.Boolean boolean1 = (java.lang.Boolean)ht.get("FIPSCompliant");
				fipsCompliantCheckBox.setSelected(boolean1.booleanValue());
				java.lang.Boolean boolean2 = (java.lang.Boolean)ht.get("certificateStatus");
				certificateStatus = boolean2.booleanValue();
				// The string entries are cast straight to string, so each stored value must be a
				// string or null; a null leaves the field empty.
				userTextField.setText((string)ht.get("user"));
				instanceIdTextField.setText((string)ht.get("instanceID"));
				authCodeTextField.setText((string)ht.get("AuthCode"));
				tftpTextField.setText((string)ht.get("TFTP"));
				capfTextField.setText((string)ht.get("CAPF"));
				certPathTextField.setText((string)ht.get("CertPath"));
				// textField51 is cleared in both branches, so it never shows a stored value.
				textField51.setText("");
				tftpPortTextField.setText((string)ht.get("TFTPPort"));
				capfPortTextField.setText((string)ht.get("CAPFPort"));
				tftpPortTextField.setText((string)ht.get("TFTPPort"));
				capfPortTextField.setText((string)ht.get("CAPFPort"));
				// The key file path is CertPath, then the client cert store name, then
				// "-user-instanceID", with no separator added after CertPath; for example CertPath
				// "/certs/", store "store", user "u1" and instance "i1" give "/certs/store-u1-i1".
				string str2 = new java.lang.StringBuffer().append((string)ht.get("CertPath")).append(jtapiProperties.getClientCertStore()).append("-").append((string)ht.get("user")).append("-").append((string)ht.get("instanceID")).toString();
				java.io.File file = new java.io.File(str2);
				// Only whether the file exists is checked; its contents are not read.
				if (file.exists())
				{
					// Locale strings are trimmed, so leading or trailing whitespace in the
					// resource value is not shown.
					keyStatusTextField.setText(java.lang.String.instancehelper_trim(localeProperties.getString("KEY_UPDATED")));
				}
				else
				{
					keyStatusTextField.setText(java.lang.String.instancehelper_trim(localeProperties.getString("KEY_NOT_UPDATED")));
				}
			}
			else
			{
				// Resets the security controls to unselected and empty values, so nothing from a
				// previously shown instance remains.
				securityCheckBox.setSelected(false);
				fipsCompliantCheckBox.setSelected(false);
				certificateStatus = false;
				keyStatusTextField.setText(java.lang.String.instancehelper_trim(localeProperties.getString("KEY_NOT_UPDATED")));
				authCodeTextField.setText("");
				tftpTextField.setText("");
				capfTextField.setText("");
				certPathTextField.setText("");
				textField51.setText("");
				// Port 69 is the standard TFTP port; both defaults are written as text, like the
				// stored values.
				tftpPortTextField.setText("69");
				capfPortTextField.setText("3804");
			}
		}

		/// <summary>
		/// Enables or disables every debug checkbox together, following whether the trace checkbox
		/// at traceIndex is selected.
		/// </summary>
		private void debugCheckBoxItemStateChanged(java.awt.@event.ItemEvent itemevent)
		{
			// The loop bound is the number of debugging names, so debugCheckBoxes must have at
			// least that many entries.
			int i = jtapiProperties.getDebuggingNames().Length;
			int j = 0;
			for (; j < i; j++)
			{
				debugCheckBoxes[j].setEnabled(traceCheckBoxes[traceIndex].isSelected());
			}
		}

		private void ignoredActionPerformed1(java.awt.@event.ActionEvent actionevent)
		{
		}

		private void exitKeyEvent(java.awt.@event.KeyEvent keyevent)
		{
			// Key codes 10 and 32 are Enter and Space in java.awt.event.KeyEvent; any other key is
			// ignored, so only those two act like a click.
			if (keyevent.getKeyCode() == 10 || keyevent.getKeyCode() == 32)
			{
				// Ends the whole Java process with status 0, not only this window.
				java.lang.System.exit(0);
			}
		}

		/// <summary>
		/// A mouse event reaching this handler exits immediately, without the key-code filter the
		/// keyboard path has.
		/// </summary>
		private void exitMouseEvent(java.awt.@event.MouseEvent mouseevent)
		{
			java.lang.System.exit(0);
		}

		private void ignoredActionPerformed2(java.awt.@event.ActionEvent actionevent)
		{
		}

		/// <summary>
		/// Each commandN pair runs the same action, the key version only for Enter or Space; change
		/// both together to keep mouse and keyboard alike.
		/// </summary>
		private void command1KeyEvent(java.awt.@event.KeyEvent keyevent)
		{
			if (keyevent.getKeyCode() == 10 || keyevent.getKeyCode() == 32)
			{
				// Its result depends on the user and instance currently in the security controls,
				// so those controls should be filled first.
				deleteSecurityPropertyForInstance();
			}
		}

		private void command1MouseEvent(java.awt.@event.MouseEvent mouseevent)
		{
			deleteSecurityPropertyForInstance();
		}

		private void command2KeyEvent(java.awt.@event.KeyEvent keyevent)
		{
			if (keyevent.getKeyCode() == 10 || keyevent.getKeyCode() == 32)
			{
				getProperties();
			}
		}

		private void command2MouseEvent(java.awt.@event.MouseEvent mouseevent)
		{
			getProperties();
		}

		private void command3KeyEvent(java.awt.@event.KeyEvent keyevent)
		{
			if (keyevent.getKeyCode() == 10 || keyevent.getKeyCode() == 32)
			{
				getPeriodicWakeupEnabled();
			}
		}

		private void command3MouseEvent(java.awt.@event.MouseEvent mouseevent)
		{
			getPeriodicWakeupEnabled();
		}

		private void command4KeyEvent(java.awt.@event.KeyEvent keyevent)
		{
			if (keyevent.getKeyCode() == 10 || keyevent.getKeyCode() == 32)
			{
				getSource();
			}
		}

		private void command4MouseEvent(java.awt.@event.MouseEvent mouseevent)
		{
			getSource();
		}

		/// <summary>
		/// Any item change, selecting or deselecting, triggers the call, so the called method has
		/// to read the current state itself.
		/// </summary>
		private void optionItemStateChanged(java.awt.@event.ItemEvent itemevent)
		{
			getQueueStatsEnabled();
		}

		/// <summary>
		/// This handler and the two others like it turn off the same two buttons on any component
		/// event, so those buttons must be re-enabled elsewhere after the event.
		/// </summary>
		private void disableButtonsOnComponentEvent1(java.awt.@event.ComponentEvent componentevent)
		{
			button3.setEnabled(false);
			button4.setEnabled(false);
		}

		private void command5KeyEvent(java.awt.@event.KeyEvent keyevent)
		{
			if (keyevent.getKeyCode() == 10 || keyevent.getKeyCode() == 32)
			{
				getSyslogCollectorUDPPort();
			}
		}

		private void command5MouseEvent(java.awt.@event.MouseEvent mouseevent)
		{
			getSyslogCollectorUDPPort();
		}

		private void command6KeyEvent(java.awt.@event.KeyEvent keyevent)
		{
			if (keyevent.getKeyCode() == 10 || keyevent.getKeyCode() == 32)
			{
				getSyslogCollector();
			}
		}

		private void command6MouseEvent(java.awt.@event.MouseEvent mouseevent)
		{
			getSyslogCollector();
		}

		private void disableButtonsOnComponentEvent2(java.awt.@event.ComponentEvent componentevent)
		{
			button3.setEnabled(false);
			button4.setEnabled(false);
		}

		/// <summary>
		/// Both text fields follow checkBox2, so they can be edited only while it is selected.
		/// </summary>
		private void checkBox2ItemStateChanged(java.awt.@event.ItemEvent itemevent)
		{
			textField26.setEnabled(checkBox2.isSelected());
			textField43.setEnabled(checkBox2.isSelected());
		}

		private void ignoredActionPerformed3(java.awt.@event.ActionEvent actionevent)
		{
		}

		/// <summary>
		/// textField24 and textField41 follow checkBox1's selection; setting textField24 a second
		/// time gives the same result.
		/// </summary>
		private void checkBox1ItemStateChanged(java.awt.@event.ItemEvent itemevent)
		{
			textField24.setEnabled(checkBox1.isSelected());
			textField41.setEnabled(checkBox1.isSelected());
			textField24.setEnabled(checkBox1.isSelected());
		}

		private void disableButtonsOnComponentEvent3(java.awt.@event.ComponentEvent componentevent)
		{
			button3.setEnabled(false);
			button4.setEnabled(false);
		}
	}
}
