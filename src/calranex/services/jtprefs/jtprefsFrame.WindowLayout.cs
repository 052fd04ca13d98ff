/*
 * Builds the whole preferences window in one method. It creates the frame's controls, places each
 * with GridBagLayout constraints in one of six tab panels on a JTabbedPane, and puts that pane
 * above a row of four buttons inside an outer panel, which is finally packed into the content
 * pane. Behaviour is wired up only by attaching listener objects, each built with this frame, to
 * the tabs, fields, check boxes, combo boxes and buttons. Two check box states are read from
 * jtapiProperties, the window title is built from localeProperties, and boolValue2 decides which
 * tab is selected first.
 */
using java.awt;
using java.lang;
using javax.swing;
using javax.swing.border;
using com.calranex.jtapi.extensions;

namespace com.calranex.services.jtprefs
{
	public partial class jtprefsFrame : JFrame
	{
		/// <summary>
		/// Builds, lays out and packs the frame but never calls setVisible, so showing the window
		/// is left to the caller. It reads jtapiProperties, localeProperties and boolValue2 while
		/// it runs, so all three must be set before the call. Each call creates new component
		/// objects and adds a new panel1 to the content pane, so it is meant to run once per frame.
		/// </summary>
		private void buildWindow(){
            // One Font object is shared by every component that calls setFont here. Font is
            // immutable, so sharing has no side effects, and editing this line changes the bold
            // captions, check boxes and buttons on every tab at once. "Dialog" is a Java logical
            // font name, so it resolves to some installed face on any platform.
            Font font = new Font("Dialog", Font.BOLD, 12);

            // All components are created before any layout code runs because the add calls below
            // do not follow this order. For example, panel9's rows are added as textField1, 3, 2,
            // 10, 9 and so on, and checkBox1's state is set long before it is placed. Every object
            // has to exist before the first add call.
            panel1 = new JPanel();
            tabbedPane = new JTabbedPane();
            panel2 = new JPanel();
            label4 = new JLabel();
            label5 = new JLabel();
            panel7 = new JPanel();
            panel8 = new JPanel();
            panel3 = new JPanel();
            checkBox3 = new JCheckBox();
            checkBox4 = new JCheckBox();
            checkBox5 = new JCheckBox();
            checkBox7 = new JCheckBox();
            // These four fields become the inputs of the alarm and syslog groups on the Log
            // Destination tab. Which caption each one sits beside is decided only by its grid cell
            // further down, not by its number.
            textField33 = new JTextField();
            textField32 = new JTextField();
            textField49 = new JTextField();
            textField31 = new JTextField();
            label1 = new JLabel();
            label2 = new JLabel();
            label3 = new JLabel();
            // textField34 to textField39 become the log file inputs. The first four take rows 7 to
            // 10 beside the path and name captions, and textField38 and textField39 take rows 4
            // and 5 beside the file count and file size captions.
            textField34 = new JTextField();
            textField35 = new JTextField();
            textField36 = new JTextField();
            textField37 = new JTextField();
            textField38 = new JTextField();
            textField39 = new JTextField();
            checkBox6 = new JCheckBox();
            // These ten fields serve as captions on the Log Destination tab. Each one is later
            // made read-only, given an EmptyBorder and set in the bold font, so it reads like a
            // label while still being a JTextField.
            textField25 = new JTextField();
            textField17 = new JTextField();
            textField18 = new JTextField();
            textField12 = new JTextField();
            textField13 = new JTextField();
            textField21 = new JTextField();
            textField15 = new JTextField();
            textField16 = new JTextField();
            textField14 = new JTextField();
            textField20 = new JTextField();
            panel4 = new JPanel();
            label6 = new JLabel();
            textField30 = new JTextField();
            panel9 = new JPanel();
            // These ten fields become the ten server list rows. The row each one shows comes from
            // its gridy: textField1 is row 0, textField3 to textField10 are rows 1 to 8, and
            // textField2 is row 9. So the field number does not give the row.
            textField1 = new JTextField();
            textField3 = new JTextField();
            textField2 = new JTextField();
            textField10 = new JTextField();
            textField9 = new JTextField();
            textField8 = new JTextField();
            textField7 = new JTextField();
            textField6 = new JTextField();
            textField5 = new JTextField();
            textField4 = new JTextField();
            panel5 = new JPanel();
            this.checkBox1 = new JCheckBox();
			// The checkbox state is loaded from jtapiProperties here, before the item listener is attached
			// further down. Because the listener is not yet registered, this setSelected call does
			// not notify it. If the listener were attached first, loading the stored value would
			// fire it as if the user had clicked.
			this.checkBox1.setSelected(jtapiProperties.getPeriodicWakeupEnabled());
            // Inputs for the Advanced tab. Each input is tied to a caption only by a shared gridy,
            // so moving either one to another row breaks the pairing. For example, textField41 is
            // row 1 (wakeup interval) and textField48 is row 8 (route select timeout).
            textField41 = new JTextField();
            textField43 = new JTextField();
            textField44 = new JTextField();
            textField45 = new JTextField();
            textField48 = new JTextField();
            textField46 = new JTextField();
            textField47 = new JTextField();
            checkBox2 = new JCheckBox();
			// Same ordering as the wakeup checkbox: checkBox2 takes its stored value before its item
			// listener is attached, so the initial value does not fire that listener.
			this.checkBox2.setSelected(jtapiProperties.getQueueStatsEnabled());
            // textField23 through textField29 become read-only captions on the Advanced tab.
            // textField40 and textField42 are the inputs for its rows 9 and 10.
            textField23 = new JTextField();              
            textField28 = new JTextField();
            textField27 = new JTextField();
            textField22 = new JTextField();
            textField11 = new JTextField();
            textField26 = new JTextField();
            textField24 = new JTextField();
            textField19 = new JTextField();
            textField29 = new JTextField();
            textField40 = new JTextField();
            textField42 = new JTextField();
            panel10 = new JPanel();
            securityCheckBox = new JCheckBox();
            fipsCompliantCheckBox = new JCheckBox();
            // certificateStatus starts false here and is set to false again just before
            // keyStatusTextField gets its "Not Updated" text, so the flag and the shown status
            // begin in agreement.
            certificateStatus = false;
            textField50 = new JTextField();
            keyStatusTextField = new JTextField();
            userTextField = new JTextField();
            instanceIdTextField = new JTextField();
            authCodeTextField = new JTextField();
            tftpTextField = new JTextField();
            capfTextField = new JTextField();
            certPathTextField = new JTextField();
            textField51 = new JTextField();
            button5 = new JButton();
            button6 = new JButton();
            // textField50 and textField52 through textField61, except textField51, become
            // read-only captions on the Security tab. textField51 is the input in row 10 beside
            // the passphrase caption.
            textField52 = new JTextField();
            textField53 = new JTextField();
            textField54 = new JTextField();
            textField55 = new JTextField();
            textField56 = new JTextField();
            textField57 = new JTextField();
            textField58 = new JTextField();
            textField59 = new JTextField();
            // comboBox2 gets no items in this method. It is only given a font and a cell in row 1
            // of the Security tab, beside the trace level caption.
            comboBox2 = new JComboBox();
            checkBox8 = new JCheckBox();
            capfPortTextField = new JTextField();
            textField60 = new JTextField();
            tftpPortTextField = new JTextField();
            textField61 = new JTextField();
            panel6 = new JPanel();
            comboBox1 = new JComboBox();
            // This call sits after comboBox1 has been created and before any item listener is added to
            // comboBox1, so any items it puts into comboBox1 cannot trigger those listeners.
            getJTAPINotificationPort();
            label7 = new JLabel();
            button4 = new JButton();
            button3 = new JButton();
            button2 = new JButton();
            button1 = new JButton();
            // textField62 is the editable address box on the Language tab and textField63 is its
            // caption. Both sit in row 9 of panel6.
            textField62 = new JTextField();
            textField63 = new JTextField();
            button7 = new JButton("UploadLocale");
			
            // The content pane holds one child, panel1. Its GridBagLayout is what the final pack
            // measures.
            getContentPane().setLayout(new GridBagLayout());
            // The title joins three parts with single spaces: the KEY_JTAPI_PREF text, the version
            // string and the KEY_RELEASE text. If the two keys resolved to "A" and "C" and the
            // version were "B", the title would be "A B C". A missing key fails here, while the
            // window is still being built.
            setTitle(new StringBuffer().append(localeProperties.getString("KEY_JTAPI_PREF")).append(" ").append(new global::CalranexJtapiVersion().getVersion()).append(" ").append(localeProperties.getString("KEY_RELEASE")).toString());
            // With DISPOSE_ON_CLOSE the close box only releases this frame. It does not end the
            // process, and the window listener below is still told that the window is closing.
            setDefaultCloseOperation(WindowConstants.__Fields.DISPOSE_ON_CLOSE);
            addWindowListener(new FrameWindowListener(this));
            // panel1 is the outer panel. Row 0 holds the tabbed pane, and row 1 holds the Add,
            // Remove, OK and Cancel buttons in columns 0 to 3.
            panel1.setLayout(new GridBagLayout());
            // Because panel1's preferred size is fixed by setPreferredSize, pack sizes the window
            // from this 600x650 value, less the padding applied when panel1 is added at the end.
            // The sizes requested by the tabs do not decide it.
            panel1.setPreferredSize(new Dimension(600, 650));
            panel1.setMinimumSize(new Dimension(500, 700));
            panel1.setAlignmentY(0.0f);
            panel1.setAlignmentX(0.0f);
            panel1.setAutoscrolls(true);
            // tabbedPane is the JTabbedPane field. It is a different thing from the
            // gridbagconstraints.gridy row index used throughout this method.
            tabbedPane.setPreferredSize(new Dimension(550, 560));
            tabbedPane.setMinimumSize(new Dimension(530, 560));
            tabbedPane.setAlignmentX(0.0f);
            tabbedPane.setAutoscrolls(true);
            // panel2 is the "JTAPI Tracing" tab. Rows 0 and 2 hold the captions, and rows 1 and 3
            // hold the white boxed panels below each caption.
            panel2.setLayout(new GridBagLayout());
            // panel2's 580x461 preferred size is what the tabbed pane sees for this tab, whatever
            // the two boxed panels inside it ask for.
            panel2.setPreferredSize(new Dimension(580, 461));
            panel2.setMinimumSize(new Dimension(500, 400));
            // JTabbedPane hides the panels of unselected tabs and shows the selected one, so a
            // component listener on a tab panel gets componentShown and componentHidden as the
            // user switches tabs. Each tab panel below gets its own listener of this kind.
            panel2.addComponentListener(new TracingTabComponentListener(this));
            label4.setText("Trace Levels");
            label4.setForeground(Color.@black);
            // A fresh GridBagConstraints is made before every add, so any field not set keeps its
            // default: gridwidth and gridheight 1, anchor CENTER, fill NONE and weight 0. With all
            // weights at 0, extra space goes around the grid and components keep their requested
            // size when the window grows.
            GridBagConstraints gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 0;
            // A component is centred in the space left after its insets. The unequal 70 left and
            // 382 right insets therefore push this caption toward the left of column 0, whose
            // width is set by the wider boxed panels below.
            gridbagconstraints.insets = new Insets(10, 70, 0, 382);
            panel2.add(label4, gridbagconstraints);
            label5.setText("Debug Levels");
            label5.setForeground(Color.@black);
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 2;
            gridbagconstraints.insets = new Insets(15, 80, 0, 369);
            panel2.add(label5, gridbagconstraints);
            // panel7's cell width is its preferred 150 plus ipadx 340, which is 490, plus insets
            // 20 and 15, for 525 in total. Its height is 102 plus ipady 13, which is 115, plus 3
            // on top. No children are added to panel7 in this method.
            panel7.setLayout(new GridBagLayout());
            panel7.setBorder(new LineBorder(Color.@black));
            panel7.setBackground(Color.@white);
            panel7.setPreferredSize(new Dimension(150, 102));
            panel7.setMinimumSize(new Dimension(150, 102));
            panel7.setAutoscrolls(true);
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 1;
            gridbagconstraints.ipadx = 340;
            gridbagconstraints.ipady = 13;
            gridbagconstraints.insets = new Insets(3, 20, 0, 15);
            panel2.add(panel7, gridbagconstraints);
            // panel8 is the taller box under the Debug Levels caption. Its height is 202 plus
            // ipady 23, which is 225, and its bottom inset of 46 leaves space below it. Its width
            // is 490, the same as panel7. No children are added to it here.
            panel8.setLayout(new GridBagLayout());
            panel8.setBorder(new LineBorder(Color.@black));
            panel8.setBackground(Color.@white);
            panel8.setPreferredSize(new Dimension(150, 202));
            panel8.setMinimumSize(new Dimension(150, 202));
            panel8.setAutoscrolls(true);
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 3;
            gridbagconstraints.ipadx = 340;
            gridbagconstraints.ipady = 23;
            gridbagconstraints.insets = new Insets(3, 20, 46, 15);
            panel2.add(panel8, gridbagconstraints);
            tabbedPane.addTab("JTAPI Tracing", panel2);
            // panel3 is the "Log Destination" tab. Row 0 holds two checkboxes, rows 1 to 3 hold the
            // alarm service and syslog groups, row 3 also holds the log file and console
            // checkboxes, and rows 4 to 10 hold the log file settings.
            panel3.setLayout(new GridBagLayout());
            panel3.setAutoscrolls(true);
            panel3.addComponentListener(new LogDestinationTabComponentListener(this));
            // The text goes through the local variable text before setText, with the same effect
            // as passing the literal. The item listener is attached at once, so any later
            // setSelected on checkBox3, such as loading a stored value, will notify it, unlike
            // checkBox1 and checkBox2.
            checkBox3.setFont(font);
            string text = "Enable Alarm Settings";
            checkBox3.setText(text);
            checkBox3.addItemListener(new AlarmServiceCheckBoxItemListener(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 0;
            gridbagconstraints.ipadx = 44;
            gridbagconstraints.insets = new Insets(10, 70, 0, 0);
            panel3.add(checkBox3, gridbagconstraints);
            checkBox4.setFont(font);
            // checkBox4 spans columns 1 and 2 of row 0, beside checkBox3. Its item listener is
            // registered here, so selection changes made in code after this point reach it too.
            checkBox4.setText("Use Syslog");
            checkBox4.addItemListener(new SyslogCheckBoxItemListener(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 0;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 44;
            gridbagconstraints.insets = new Insets(10, 40, 0, 95);
            panel3.add(checkBox4, gridbagconstraints);
            // checkBox5 sits in column 0 of row 3, between the alarm group and the log file group.
            // Its item listener is registered before placement, so it also fires for selection
            // changes made in code.
            checkBox5.setFont(font);
            checkBox5.setText("Use Rotating Log Files");
            checkBox5.addItemListener(new RotatingLogFilesCheckBoxItemListener(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 3;
            gridbagconstraints.insets = new Insets(22, 90, 0, 23);
            panel3.add(checkBox5, gridbagconstraints);
            checkBox7.setFont(font);
            // Unlike the other three check boxes on this tab, checkBox7 gets no listener in this
            // method.
            checkBox7.setText("Use Java Console");
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 3;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 8;
            gridbagconstraints.insets = new Insets(22, 60, 0, 75);
            panel3.add(checkBox7, gridbagconstraints);
            // textField33 starts with the text "514". It spans rows 2 and 3 of column 2, so it
            // lines up with the Port caption in row 2. The large bottom inset of 43 keeps it clear
            // of the row 3 check box.
            textField33.setText("514");
            textField33.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            textField33.setMinimumSize(new Dimension(22, 20));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 2;
            gridbagconstraints.gridy = 2;
            gridbagconstraints.gridheight = 2;
            gridbagconstraints.ipadx = 15;
            gridbagconstraints.insets = new Insets(20, 50, 43, 75);
            panel3.add(textField33, gridbagconstraints);
            // textField32 is the input in column 2 of row 1, beside the Collector caption. Its
            // width is 22 plus ipadx 38, which is 60 pixels.
            textField32.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            textField32.setPreferredSize(new Dimension(22, 20));
            textField32.setMinimumSize(new Dimension(22, 20));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 2;
            gridbagconstraints.gridy = 1;
            gridbagconstraints.ipadx = 38;
            gridbagconstraints.insets = new Insets(26, 30, 0, 75);
            panel3.add(textField32, gridbagconstraints);
            // textField49 gets no setup of its own. Its left inset of 180 places it to the right
            // of the Host Name caption, which shares column 0 of row 1.
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 1;
            gridbagconstraints.gridheight = 2;
            gridbagconstraints.ipadx = 76;
            gridbagconstraints.insets = new Insets(26, 180, 37, 0);
            panel3.add(textField49, gridbagconstraints);
            // textField31 is likewise unconfigured. It sits beside the Host Port caption in row 2
            // of column 0 and spans into row 3.
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 2;
            gridbagconstraints.gridheight = 2;
            gridbagconstraints.ipadx = 76;
            gridbagconstraints.insets = new Insets(20, 180, 43, 0);
            panel3.add(textField31, gridbagconstraints);
            label1.setFont(font);
            // label1, label2 and label3 are labels with no text that exist only to draw a titled border.
            // Each one spans the same cells as the fields it frames. Swing paints the child with
            // the lowest index last, so the fields added earlier in this method are painted over
            // these frames and stay visible. Adding a frame before the fields it covers would hide
            // them.
            label1.setBorder(new TitledBorder(null, "Alarm Service Settings", TitledBorder.DEFAULT_JUSTIFICATION, TitledBorder.DEFAULT_POSITION, font, Color.@black));
            // label1's frame covers columns 0 and 1 over rows 1 to 3. That block holds the Host
            // Name and Host Port captions and their inputs, so the border is drawn around them.
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 1;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.gridheight = 3;
            gridbagconstraints.ipadx = 230;
            gridbagconstraints.ipady = 74;
            gridbagconstraints.insets = new Insets(6, 30, 24, 90);
            panel3.add(label1, gridbagconstraints);
            label2.setBorder(new TitledBorder(null, "Syslog Settings", TitledBorder.DEFAULT_JUSTIFICATION, TitledBorder.DEFAULT_POSITION, font, Color.@black));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 1;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.gridheight = 3;
            gridbagconstraints.ipadx = 180;
            gridbagconstraints.ipady = 74;
            gridbagconstraints.insets = new Insets(6, 20, 24, 55);
            panel3.add(label2, gridbagconstraints);
            label3.setFont(font);
            // label3 draws the Log File Settings frame across all three columns and rows 4 to 10.
            // Every log file caption, input and the directory check box fall inside that block. A
            // new row for that group has to stay within gridy 4 to 10 to be framed.
            label3.setBorder(new TitledBorder(null, "Log File Settings", TitledBorder.DEFAULT_JUSTIFICATION, TitledBorder.DEFAULT_POSITION, font, Color.@black));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 4;
            gridbagconstraints.gridwidth = 3;
            gridbagconstraints.gridheight = 7;
            gridbagconstraints.ipadx = 470;
            gridbagconstraints.ipady = 234;
            gridbagconstraints.insets = new Insets(16, 20, 11, 25);
            panel3.add(label3, gridbagconstraints);
            // textField34 starts as ".", beside the Path caption in row 7. Its ipady of -1 makes
            // it 21 - 1 = 20 pixels tall, close to the 18-pixel caption next to it.
            textField34.setText(".");
            textField34.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            textField34.setPreferredSize(new Dimension(120, 21));
            textField34.setMinimumSize(new Dimension(120, 21));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 7;
            gridbagconstraints.gridwidth =2;
            gridbagconstraints.ipady = -1;
            gridbagconstraints.insets = new Insets(20, 50, 0, 95);
            panel3.add(textField34, gridbagconstraints);
            // textField35 is the empty input beside the Directory Name Base caption in row 8.
            textField35.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            textField35.setPreferredSize(new Dimension(120, 21));
            textField35.setMinimumSize(new Dimension(120, 21));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 8;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.insets = new Insets(10, 50, 0, 95);
            panel3.add(textField35, gridbagconstraints);
            // textField36 starts with a fixed base name and is the input for the File Name Base
            // caption in row 9.
            textField36.setText("CalranexJtapi");
            textField36.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            textField36.setPreferredSize(new Dimension(120, 21));
            textField36.setMinimumSize(new Dimension(120, 21));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 9;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.insets = new Insets(9, 50, 0, 95);
            panel3.add(textField36, gridbagconstraints);
            // textField37 starts as "log" and is the input for the File Name Extension caption in
            // row 10. Its bottom inset of 30 keeps it off the lower edge of the Log File Settings
            // frame.
            textField37.setText("log");
            textField37.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            textField37.setPreferredSize(new Dimension(120, 21));
            textField37.setMinimumSize(new Dimension(120, 21));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 10;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.insets = new Insets(9, 50, 30, 95);
            panel3.add(textField37, gridbagconstraints);
            // textField38 starts as "2" and sits in column 1 of row 4. Its caption spans columns 0
            // and 1, so the two overlap in column 1, and the 70-pixel left inset keeps the box
            // beside the caption text. Its focus listener fires when the box gains or loses focus.
            textField38.setText("2");
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 4;
            gridbagconstraints.ipadx = 19;
            gridbagconstraints.insets = new Insets(36, 70, 0, 0);
            panel3.add(textField38, gridbagconstraints);
            textField38.addFocusListener(new MaxLogFilesFieldFocusListener(this));
            // textField39 starts as "1" and uses an action listener. On a JTextField that fires
            // only when Enter is pressed, so tabbing out of this box does not trigger it, unlike
            // the focus listener on textField38.
            textField39.setText("1");
            textField39.addActionListener(new MaxLogFileSizeFieldActionListener(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 5;
            gridbagconstraints.ipadx = 19;
            gridbagconstraints.insets = new Insets(9, 70, 0, 0);
            panel3.add(textField39, gridbagconstraints);
            checkBox6.setFont(font);
            // The trailing spaces in the text widen the check box's preferred size. Trimming them
            // would shift its place in row 6.
            checkBox6.setText("Use the Same Directory         ");
            checkBox6.setHorizontalTextPosition(SwingConstants.__Fields.RIGHT);
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 6;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 49;
            gridbagconstraints.ipady = -4;
            gridbagconstraints.insets = new Insets(19, 70, 0, 60);
            panel3.add(checkBox6, gridbagconstraints);
            // Each caption gets a 1-pixel EmptyBorder in place of the field border and
            // setEditable(false), so it looks like plain text. textField25 is the Path caption for
            // row 7.
            textField25.setText("Path");
            textField25.setEditable(false);
            textField25.setFont(font);
            textField25.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            textField25.setPreferredSize(new Dimension(160, 18));
            textField25.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            textField25.setMinimumSize(new Dimension(160, 18));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 7;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 50;
            gridbagconstraints.insets = new Insets(20, 70, 2, 80);
            panel3.add(textField25, gridbagconstraints);
            // Host Name caption, in column 0 of row 1. Its width is 64 plus ipadx 16, which is 80.
            textField17.setText("Host Name");
            textField17.setEditable(false);
            textField17.setFont(font);
            textField17.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            textField17.setPreferredSize(new Dimension(64, 18));
            textField17.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            textField17.setMinimumSize(new Dimension(64, 18));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 1;
            gridbagconstraints.ipadx = 16;
            gridbagconstraints.insets = new Insets(26, 90, 2, 90);
            panel3.add(textField17, gridbagconstraints);
            // Host Port caption, in column 0 of row 2, the row shared with textField31.
            textField18.setText("Host Port");
            textField18.setEditable(false);
            textField18.setFont(font);
            textField18.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            textField18.setPreferredSize(new Dimension(64, 18));
            textField18.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            textField18.setMinimumSize(new Dimension(64, 18));
            textField18.addActionListener(new HostPortCaptionActionListener(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 2;
            gridbagconstraints.ipadx = 16;
            gridbagconstraints.insets = new Insets(20, 90, 0, 90);
            panel3.add(textField18, gridbagconstraints);
            // Collector caption, spanning columns 1 and 2 of row 1. Its right inset of 145 keeps
            // it left of textField32, which sits in column 2 of the same row.
            textField12.setText("Collector");
            textField12.setEditable(false);
            textField12.setFont(font);
            textField12.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            textField12.setPreferredSize(new Dimension(62, 18));
            textField12.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            textField12.setMinimumSize(new Dimension(62, 18));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 1;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 28;
            gridbagconstraints.insets = new Insets(26, 30, 2, 145);
            panel3.add(textField12, gridbagconstraints);
            // Port caption for the syslog group, spanning columns 1 and 2 of row 2 beside
            // textField33.
            textField13.setText("Port");
            textField13.setEditable(false);
            textField13.setFont(font);
            textField13.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            textField13.setPreferredSize(new Dimension(52, 18));
            textField13.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            textField13.setMinimumSize(new Dimension(52, 18));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 2;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 48;
            gridbagconstraints.insets = new Insets(20, 30, 0, 135);
            panel3.add(textField13, gridbagconstraints);
            // Caption for row 4. Like the other log file captions it spans columns 0 and 1, and
            // its input sits in the overlapping column 1.
            textField21.setText("Maximum Number Of Log Files");
            textField21.setEditable(false);
            textField21.setFont(font);
            textField21.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            textField21.setPreferredSize(new Dimension(160, 18));
            textField21.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            textField21.setMinimumSize(new Dimension(160, 18));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 4;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 90;
            gridbagconstraints.insets = new Insets(36, 70, 3, 40);
            panel3.add(textField21, gridbagconstraints);
            textField15.setText("File Name Extension");
            textField15.setEditable(false);
            textField15.setFont(font);
            textField15.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            textField15.setPreferredSize(new Dimension(160, 18));
            textField15.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            textField15.setMinimumSize(new Dimension(160, 18));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 10;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 50;
            gridbagconstraints.insets = new Insets(9, 70, 33, 80);
            panel3.add(textField15, gridbagconstraints);
            textField16.setText("File Name Base");
            textField16.setEditable(false);
            textField16.setFont(font);
            textField16.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            textField16.setPreferredSize(new Dimension(160, 18));
            textField16.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            textField16.setMinimumSize(new Dimension(160, 18));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 9;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 50;
            gridbagconstraints.insets = new Insets(9, 70, 3, 80);
            panel3.add(textField16, gridbagconstraints);
            textField14.setText("Directory Name Base");
            textField14.setEditable(false);
            textField14.setFont(font);
            textField14.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            textField14.setPreferredSize(new Dimension(160, 18));
            textField14.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            textField14.setMinimumSize(new Dimension(160, 18));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 8;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 50;
            gridbagconstraints.insets = new Insets(10, 70, 3, 80);
            panel3.add(textField14, gridbagconstraints);
            // Caption for row 5, which pairs with textField39. The unit in the text is megabytes.
            textField20.setText("Maximum Log File Size (MB)");
            textField20.setEditable(false);
            textField20.setFont(font);
            textField20.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            textField20.setPreferredSize(new Dimension(160, 18));
            textField20.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            textField20.setMinimumSize(new Dimension(160, 18));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 5;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 90;
            gridbagconstraints.insets= new Insets(9, 70, 3, 40);
            panel3.add(textField20, gridbagconstraints);
            // The order of the addTab calls fixes the tab indexes. Log Destination is index 1,
            // after JTAPI Tracing at 0.
            tabbedPane.addTab("Log Destination", panel3);
            // panel4 is the "CallManagers" tab. It has an input row for a new server address and a
            // boxed list of existing entries.
            panel4.setLayout(new GridBagLayout());
            panel4.addComponentListener(new ServersTabComponentListener(this));
            label6.setText("New Calranex Unified Communications Manager:");
            label6.setToolTipText("Add the IP Address of the New Calranex Unified Communications Manager");
            label6.setForeground(Color.@black);
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 1;
            // label6 sits in row 1, below panel9, which takes row 0. The entry row therefore
            // appears under the list.
            gridbagconstraints.insets = new Insets(30, 30, 54, 0);
            panel4.add(label6, gridbagconstraints);
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 1;
            gridbagconstraints.ipadx = 116;
            gridbagconstraints.insets = new Insets(30, 15, 50, 215);
            // textField30 is the entry field for a new server address, placed to the right of its
            // caption in row 1.
            panel4.add(textField30, gridbagconstraints);
            panel9.setLayout(new GridBagLayout());
            // panel9 holds ten read-only rows, at gridy 0 to 9, that show the server list. Each row
            // has its own mouse listener.
            panel9.setBorder(new TitledBorder(null, "List Of Calranex Unified Communications Managers", TitledBorder.DEFAULT_JUSTIFICATION, TitledBorder.DEFAULT_POSITION, font, Color.@black));
            panel9.setBackground(Color.@white);
            textField1.setEditable(false);
            textField1.setBackground(Color.@white);
            textField1.setDisabledTextColor(Color.@white);
            textField1.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            // Each row field has its own mouse listener class, named by gridy rather than by field
            // number. Here textField1 is row 0, and further down textField2 is wired to the row 9
            // listener.
            textField1.addMouseListener(new ServerRow0MouseListener(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 0;
            // ipadx 396 supplies nearly all of the row's width, because an empty JTextField with
            // no column count asks for very little width on its own.
            gridbagconstraints.ipadx = 396;
            gridbagconstraints.insets = new Insets(20, 10, 0, 10);
            panel9.add(textField1, gridbagconstraints);
            textField3.setEditable(false);
            textField3.setBackground(Color.@white);
            textField3.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            textField3.addMouseListener(new ServerRow1MouseListener(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 1;
            gridbagconstraints.ipadx = 396;
            gridbagconstraints.insets = new Insets(9, 10, 0, 10);
            panel9.add(textField3, gridbagconstraints);
            textField2.setEditable(false);
            textField2.setBackground(Color.@white);
            textField2.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            // textField2 is the last row, gridy 9. Its bottom inset of 39 keeps it clear of the
            // bottom edge of panel9's titled border.
            textField2.addMouseListener(new ServerRow9MouseListener(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 9;
            gridbagconstraints.ipadx = 396;
            gridbagconstraints.insets = new Insets(9, 10, 39, 10);
            panel9.add(textField2, gridbagconstraints);
            textField10.setEditable(false);
            textField10.setBackground(Color.@white);
            textField10.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            textField10.addMouseListener(new ServerRow8MouseListener(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 8;
            gridbagconstraints.ipadx = 396;
            gridbagconstraints.insets = new Insets(9, 10, 0, 10);
            panel9.add(textField10, gridbagconstraints);
            textField9.setEditable(false);
            textField9.setBackground(Color.@white);
            textField9.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            textField9.addMouseListener(new ServerRow7MouseListener(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 7;
            gridbagconstraints.ipadx = 396;
            gridbagconstraints.insets = new Insets(9, 10, 0, 10);
            panel9.add(textField9, gridbagconstraints);
            textField8.setEditable(false);
            textField8.setBackground(Color.@white);
            textField8.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            textField8.addMouseListener(new ServerRow6MouseListener(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 6;
            gridbagconstraints.ipadx = 396;
            gridbagconstraints.insets = new Insets(9, 10, 0, 10);
            panel9.add(textField8, gridbagconstraints);
            textField7.setEditable(false);
            textField7.setBackground(Color.@white);
            textField7.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            textField7.addMouseListener(new ServerRow5MouseListener(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 5;
            gridbagconstraints.ipadx = 396;
            gridbagconstraints.insets = new Insets(9, 10, 0, 10);
            panel9.add(textField7, gridbagconstraints);
            textField6.setEditable(false);
            textField6.setBackground(Color.@white);
            textField6.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            textField6.addMouseListener(new ServerRow4MouseListener(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 4;
            gridbagconstraints.ipadx = 396;
            gridbagconstraints.insets = new Insets(9, 10, 0, 10);
            panel9.add(textField6, gridbagconstraints);
            textField5.setEditable(false);
            textField5.setBackground(Color.@white);
            textField5.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            textField5.addMouseListener(new ServerRow3MouseListener(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 3;
            gridbagconstraints.ipadx = 396;
            gridbagconstraints.insets = new Insets(9, 10, 0, 10);
            panel9.add(textField5, gridbagconstraints);
            textField4.setEditable(false);
            textField4.setBackground(Color.@white);
            textField4.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            textField4.addMouseListener(new ServerRow2MouseListener(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 2;
            gridbagconstraints.ipadx = 396;
            gridbagconstraints.insets = new Insets(9, 10, 0, 10);
            panel9.add(textField4, gridbagconstraints);
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 0;
            gridbagconstraints.gridwidth = 2;
            // The negative padding shrinks panel9 by 10 pixels in width and 26 in height from what
            // its ten rows request. The top inset of 20 separates it from the tab edge.
            gridbagconstraints.ipadx = -10;
            gridbagconstraints.ipady = -26;
            gridbagconstraints.insets = new Insets(20, 30, 0, 37);
            panel4.add(panel9, gridbagconstraints);
            // This addTab overload also sets the tab's tooltip. The null argument means no icon.
            tabbedPane.addTab("CallManagers", null, panel4, "List of Calranex Unified Communications Managers.");
            // panel5 is the "Advanced" tab. Captions are in column 0 and inputs in column 1, and each
            // input belongs to the caption with the same gridy.
            panel5.setLayout(new GridBagLayout());
            // panel5 and panel10 share a fixed 475x531 preferred size, so their tabs request the
            // same size whatever their contents need.
            panel5.setPreferredSize(new Dimension(475, 531));
            panel5.addComponentListener(new AdvancedTabComponentListener(this));
            // Preferred, minimum and maximum sizes are all 190x25, so the check box keeps that
            // size whether GridBagLayout uses preferred or minimum sizes.
            this.checkBox1.setPreferredSize(new Dimension(190, 25));
            this.checkBox1.setText("Enable Periodic Wakeup ");
            this.checkBox1.setMaximumSize(new Dimension(190, 25));
            this.checkBox1.setMinimumSize(new Dimension(190, 25));
            this.checkBox1.addItemListener(new PeriodicWakeupCheckBoxItemListener(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 0;
            gridbagconstraints.ipadx = 40;
            gridbagconstraints.insets = new Insets(20, 150, 0, 0);
            panel5.add(this.checkBox1, gridbagconstraints);
            // textField41 starts as "21". It is the input in row 1, beside the Periodic Wakeup
            // Interval caption.
            textField41.setText("21");
            textField41.setBorder(new LineBorder(Color.@black));
            textField41.setAutoscrolls(false);
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 1;
            gridbagconstraints.ipadx = 84;
            gridbagconstraints.insets = new Insets(5, 80, 0, 85);
            panel5.add(textField41, gridbagconstraints);
            textField43.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            // Width is the preferred 16 plus ipadx 84, which is 100 pixels. textField43 is the
            // empty input beside the Queue Size Threshold caption in row 3.
            textField43.setPreferredSize(new Dimension(16, 19));
            textField43.setBorder(new LineBorder(Color.@black));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 3;
            gridbagconstraints.ipadx = 84;
            gridbagconstraints.insets = new Insets(5, 80, 0, 85);
            panel5.add(textField43, gridbagconstraints);
            // textField44 starts as "30" and pairs with the CTI Request Timeout caption in row 4.
            // textField45 below starts as "200" and pairs with row 5.
            textField44.setText("30");
            textField44.setPreferredSize(new Dimension(16, 19));
            textField44.setBorder(new LineBorder(Color.@black));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 4;
            gridbagconstraints.ipadx = 84;
            gridbagconstraints.insets = new Insets(21, 80, 0, 85);
            panel5.add(textField44, gridbagconstraints);
            textField45.setText("200");
            textField45.setPreferredSize(new Dimension(16, 19));
            textField45.setBorder(new LineBorder(Color.@black));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 5;
            gridbagconstraints.ipadx = 84;
            gridbagconstraints.insets = new Insets(21, 80, 0, 85);
            panel5.add(textField45, gridbagconstraints);
            textField48.setText("5000");
            textField48.setPreferredSize(new Dimension(16, 19));
            textField48.setBorder(new LineBorder(Color.@black));
            // Like textField39, this action listener fires only on Enter, not when focus leaves
            // the route select timeout box.
            textField48.addActionListener(new RouteSelectTimeoutFieldActionListener(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 8;
            gridbagconstraints.ipadx = 84;
            gridbagconstraints.insets = new Insets(21, 80, 0, 85);
            panel5.add(textField48, gridbagconstraints);
            // textField46 and textField47 both start as "30". They are the inputs for rows 6 and
            // 7, the provider retry and heartbeat intervals. Neither sets a preferred size, so
            // their width comes from the text plus ipadx.
            textField46.setText("30");
            textField46.setBorder(new LineBorder(Color.@black));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 6;
            gridbagconstraints.ipadx = 84;
            gridbagconstraints.insets = new Insets(21, 80, 0, 85);
            panel5.add(textField46, gridbagconstraints);
            textField47.setText("30");
            textField47.setBorder(new LineBorder(Color.@black));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 7;
            gridbagconstraints.ipadx = 84;
            gridbagconstraints.insets = new Insets(21, 80, 0, 85);
            panel5.add(textField47, gridbagconstraints);
            checkBox2.setText("Enable Queue Stats");
            checkBox2.setPreferredSize(new Dimension(190, 25));
            checkBox2.setMaximumSize(new Dimension(190, 25));
            checkBox2.setMinimumSize(new Dimension(190, 25));
            // checkBox2's listener is added here, after setSelected ran at creation, so the stored
            // value did not reach it.
            checkBox2.addItemListener(new QueueStatsCheckBoxItemListener(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 2;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 50;
            gridbagconstraints.insets = new Insets(21, 65, 0, 225);
            panel5.add(checkBox2, gridbagconstraints);
            // The Advanced captions span columns 0 and 1, and each input sits in column 1 of the
            // same row. A right inset of 215 keeps the caption text clear of the input.
            textField23.setEditable(false);
            textField23.setFont(font);
            textField23.setText("Provider Retry Interval (sec)");
            textField23.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            textField23.setPreferredSize(new Dimension(176, 19));
            textField23.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            textField23.setMinimumSize(new Dimension(176, 19));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 6;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 74;
            gridbagconstraints.insets = new Insets(21, 65, 0, 215);
            panel5.add(textField23, gridbagconstraints);
            textField28.setEditable(false);
            textField28.setFont(font);
            textField28.setText("Server Heartbeat Interval (sec)");
            textField28.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            textField28.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            // textField28 sets only a minimum size of 260x19. Its preferred width therefore comes
            // from its text, and the minimum is used only when the panel is too small for
            // preferred sizes.
            textField28.setMinimumSize(new Dimension(260, 19));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 7;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 74;
            gridbagconstraints.insets = new Insets(21, 145, 0, 215);
            panel5.add(textField28, gridbagconstraints);
            textField27.setEditable(false);
            textField27.setFont(font);
            textField27.setText("Route Select Timeout (ms)");
            textField27.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            textField27.setPreferredSize(new Dimension(176, 19));
            textField27.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            textField27.setMinimumSize(new Dimension(176, 19));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 8;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 74;
            gridbagconstraints.insets = new Insets(21, 65, 0, 215);
            panel5.add(textField27, gridbagconstraints);
            textField22.setEditable(false);
            textField22.setFont(font);
            textField22.setText("Provider Open Request Timeout (sec)");
            textField22.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            textField22.setPreferredSize(new Dimension(260, 19));
            textField22.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            textField22.setMinimumSize(new Dimension(260, 19));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 5;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 74;
            gridbagconstraints.insets = new Insets(21, 145, 0, 215);
            panel5.add(textField22, gridbagconstraints);
            textField11.setEditable(false);
            textField11.setFont(font);
            textField11.setText("CTI Request Timeout (sec)");
            textField11.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            textField11.setPreferredSize(new Dimension(176, 19));
            textField11.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            textField11.setMinimumSize(new Dimension(176, 19));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 4;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 74;
            gridbagconstraints.insets = new Insets(21, 65, 0, 215);
            panel5.add(textField11, gridbagconstraints);
            textField26.setEditable(false);
            textField26.setFont(font);
            textField26.setText("Queue Size Threshold");
            textField26.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            textField26.setPreferredSize(new Dimension(176, 19));
            textField26.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            textField26.setMinimumSize(new Dimension(176, 19));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 3;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 74;
            gridbagconstraints.insets = new Insets(5, 65, 0, 215);
            panel5.add(textField26, gridbagconstraints);
            textField24.setEditable(false);
            textField24.setFont(font);
            textField24.setText("Periodic Wakeup Interval (sec)");
            textField24.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            textField24.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            textField24.setMinimumSize(new Dimension(176, 19));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 1;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 74;
            gridbagconstraints.insets = new Insets(5, 60, 0, 215);
            panel5.add(textField24, gridbagconstraints);
            textField19.setEditable(false);
            textField19.setFont(font);
            textField19.setText("JTAPI Post Condition Timeout (sec)");
            textField19.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            textField19.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            // The last two captions use ipadx 29 and a left inset of 155, not 74 and 65, to centre
            // their longer text in the shared columns.
            textField19.setMinimumSize(new Dimension(320, 19));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 9;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 29;
            gridbagconstraints.insets = new Insets(21, 155, 0, 215);
            panel5.add(textField19, gridbagconstraints);
            textField29.setEditable(false);
            textField29.setFont(font);
            textField29.setText("Use Progress As Disconnect");
            textField29.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            textField29.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            textField29.setMinimumSize(new Dimension(320, 19));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 10;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 29;
            gridbagconstraints.insets = new Insets(21, 155, 32, 215);
            panel5.add(textField29, gridbagconstraints);
            // textField40 starts as "0" and textField42 as "15". They are the inputs for rows 9
            // and 10, the post condition timeout and the progress-as-disconnect setting.
            textField40.setText("0");
            textField40.setPreferredSize(new Dimension(20, 19));
            textField40.setBorder(new LineBorder(Color.@black));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 9;
            gridbagconstraints.ipadx = 84;
            gridbagconstraints.insets = new Insets(31, 80, 0, 85);
            panel5.add(textField40, gridbagconstraints);
            textField42.setText("15");
            textField42.setBorder(new LineBorder(Color.@black));
            textField42.setPreferredSize(new Dimension(20, 19));
			gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 10;
            gridbagconstraints.ipadx = 84;
            gridbagconstraints.insets = new Insets(31, 80, 32, 85);
            panel5.add(textField42, gridbagconstraints);
            // After this call the Advanced tab is index 3, following JTAPI Tracing, Log
            // Destination and the server list tab.
            tabbedPane.addTab("Advanced", panel5);
            // The "Security" tab panel is the field named panel10. Inputs pair with
            // captions by gridy: 2 user name, 3 instance ID, 4 authentication string, 5 TFTP
            // address, 6 TFTP port, 7 CAPF address, 8 CAPF port, 9 certificate path, 10
            // passphrase, 13 update status.
            panel10.setLayout(new GridBagLayout());
            panel10.setPreferredSize(new Dimension(475, 531));
            panel10.addComponentListener(new SecurityTabComponentListener(this));
            textField52.setEditable(false);
            textField52.setFont(font);
            textField52.setText("User Name");
            textField52.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            textField52.setPreferredSize(new Dimension(176, 19));
            textField52.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            textField52.setMinimumSize(new Dimension(176, 19));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 2;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 74;
            gridbagconstraints.insets = new Insets(8, 60, 0, 215);
            panel10.add(textField52, gridbagconstraints);
            // Security inputs get width 16 plus ipadx 104, which is 120 pixels, and a black
            // LineBorder that tells them apart from the borderless captions in column 0.
            userTextField.setPreferredSize(new Dimension(16, 19));
            userTextField.setBorder(new LineBorder(Color.@black));
            userTextField.setFont(font);
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 2;
            gridbagconstraints.ipadx = 104;
            gridbagconstraints.insets = new Insets(8, 50, 0, 85);
            panel10.add(userTextField, gridbagconstraints);
            textField53.setEditable(false);
            textField53.setFont(font);
            textField53.setText("Instance ID");
            textField53.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            textField53.setPreferredSize(new Dimension(176, 19));
            textField53.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            textField53.setMinimumSize(new Dimension(176, 19));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 3;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 74;
            gridbagconstraints.insets = new Insets(8, 60, 0, 215);
            panel10.add(textField53, gridbagconstraints);
            instanceIdTextField.setPreferredSize(new Dimension(16, 19));
            instanceIdTextField.setBorder(new LineBorder(Color.@black));
            instanceIdTextField.setFont(font);
            // The focus listener runs when the instance ID box gains or loses focus, not on each
            // keystroke.
            instanceIdTextField.addFocusListener(new InstanceIdFieldFocusListener(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 3;
            gridbagconstraints.ipadx = 104;
            gridbagconstraints.insets = new Insets(8, 50, 0, 85);
            panel10.add(instanceIdTextField, gridbagconstraints);
            textField54.setEditable(false);
            textField54.setFont(font);
            textField54.setText("Authentication String");
            textField54.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            textField54.setPreferredSize(new Dimension(176, 19));
            textField54.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            textField54.setMinimumSize(new Dimension(176, 19));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 4;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 74;
            gridbagconstraints.insets = new Insets(8, 60, 0, 215);
            panel10.add(textField54, gridbagconstraints);
            authCodeTextField.setPreferredSize(new Dimension(16, 19));
            authCodeTextField.setFont(font);
            authCodeTextField.setBorder(new LineBorder(Color.@black));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 4;
            gridbagconstraints.ipadx = 104;
            gridbagconstraints.insets = new Insets(8, 50, 0, 85);
            panel10.add(authCodeTextField, gridbagconstraints);
            textField55.setEditable(false);
            textField55.setFont(font);
            textField55.setText("TFTP Server IP-Address");
            textField55.setPreferredSize(new Dimension(176, 19));
            textField55.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            textField55.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            textField55.setMinimumSize(new Dimension(176, 19));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 5;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 74;
            gridbagconstraints.insets = new Insets(8, 60, 0, 215);
            panel10.add(textField55, gridbagconstraints);
            tftpTextField.setPreferredSize(new Dimension(16, 19));
            tftpTextField.setFont(font);
            tftpTextField.setBorder(new LineBorder(Color.@black));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 5;
            gridbagconstraints.ipadx = 104;
            gridbagconstraints.insets = new Insets(8, 50, 0, 85);
            panel10.add(tftpTextField, gridbagconstraints);
            textField61.setEditable(false);
            textField61.setFont(font);
            textField61.setText("TFTP Server Port(Default:69)");
            textField61.setPreferredSize(new Dimension(176, 19));
            textField61.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            textField61.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            textField61.setMinimumSize(new Dimension(176, 19));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 6;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 74;
            gridbagconstraints.insets = new Insets(8, 60, 0, 215);
            panel10.add(textField61, gridbagconstraints);
            tftpPortTextField.setPreferredSize(new Dimension(16, 19));
            tftpPortTextField.setFont(font);
            tftpPortTextField.setBorder(new LineBorder(Color.@black));
            // The initial "69" matches the default printed in the caption textField61. Changing
            // one without the other makes them disagree.
            tftpPortTextField.setText("69");
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 6;
            gridbagconstraints.ipadx = 104;
            gridbagconstraints.insets = new Insets(8, 50, 0, 85);
            panel10.add(tftpPortTextField, gridbagconstraints);
            textField56.setEditable(false);
            textField56.setFont(font);
            textField56.setText("CAPF Server IP-Address");
            textField56.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            textField56.setPreferredSize(new Dimension(176, 19));
            textField56.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            textField56.setMinimumSize(new Dimension(176, 19));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 7;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 74;
            gridbagconstraints.insets = new Insets(8, 60, 0, 215);
            panel10.add(textField56, gridbagconstraints);
            capfTextField.setPreferredSize(new Dimension(16, 19));
            capfTextField.setFont(font);
            capfTextField.setBorder(new LineBorder(Color.@black));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 7;
            gridbagconstraints.ipadx = 104;
            gridbagconstraints.insets = new Insets(8, 50, 0, 85);
            panel10.add(capfTextField, gridbagconstraints);
            textField60.setEditable(false);
            textField60.setFont(font);
            textField60.setText("CAPF Server Port(Default:3804)");
            textField60.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            textField60.setPreferredSize(new Dimension(176, 19));
            textField60.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            textField60.setMinimumSize(new Dimension(176, 19));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 8;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 74;
            gridbagconstraints.insets = new Insets(8, 60, 0, 215);
            panel10.add(textField60, gridbagconstraints);
            capfPortTextField.setPreferredSize(new Dimension(16, 19));
            capfPortTextField.setFont(font);
            capfPortTextField.setBorder(new LineBorder(Color.@black));
            // The initial "3804" matches the default named in textField60's caption, so the two
            // have to change together.
            capfPortTextField.setText("3804");
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 8;
            gridbagconstraints.ipadx = 104;
            gridbagconstraints.insets = new Insets(8, 50, 0, 85);
            panel10.add(capfPortTextField, gridbagconstraints);
            textField57.setEditable(false);
            textField57.setFont(font);
            textField57.setText("Certificate Path");
            textField57.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            textField57.setPreferredSize(new Dimension(176, 19));
            textField57.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            textField57.setMinimumSize(new Dimension(176, 19));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 9;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 74;
            gridbagconstraints.insets = new Insets(8, 60, 0, 215);
            panel10.add(textField57, gridbagconstraints);
            certPathTextField.setPreferredSize(new Dimension(16, 19));
            certPathTextField.setFont(font);
            certPathTextField.setBorder(new LineBorder(Color.@black));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 9;
            gridbagconstraints.ipadx = 104;
            gridbagconstraints.insets = new Insets(8, 50, 0, 85);
            panel10.add(certPathTextField, gridbagconstraints);
            textField58.setEditable(false);
            textField58.setFont(font);
            textField58.setText("Certificate Passphrase");
            textField58.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            textField58.setPreferredSize(new Dimension(176, 19));
            textField58.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            textField58.setMinimumSize(new Dimension(176, 19));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 10;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 74;
            gridbagconstraints.insets = new Insets(8, 60, 0, 215);
            panel10.add(textField58, gridbagconstraints);
            textField51.setPreferredSize(new Dimension(16, 19));
            textField51.setFont(font);
            textField51.setBorder(new LineBorder(Color.@black));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 10;
            gridbagconstraints.ipadx = 104;
            gridbagconstraints.insets = new Insets(8, 50, 0, 85);
            panel10.add(textField51, gridbagconstraints);
            textField50.setEditable(false);
            textField50.setFont(font);
            textField50.setText("Certificate  Update Status");
            textField50.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            textField50.setPreferredSize(new Dimension(176, 19));
            textField50.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            textField50.setMinimumSize(new Dimension(176, 19));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 13;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 74;
            gridbagconstraints.insets = new Insets(8, 60, 0, 215);
            panel10.add(textField50, gridbagconstraints);
            // The status field is read-only and starts as "Not Updated", matching the
            // certificateStatus value of false set on the line before.
            certificateStatus = false;
            keyStatusTextField.setPreferredSize(new Dimension(16, 19));
            keyStatusTextField.setEditable(false);
            keyStatusTextField.setFont(font);
            keyStatusTextField.setText("Not Updated");
            keyStatusTextField.setBorder(new LineBorder(Color.@black));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 13;
            gridbagconstraints.ipadx = 104;
            gridbagconstraints.insets = new Insets(8, 50, 0, 85);
            panel10.add(keyStatusTextField, gridbagconstraints);
            // button5 spans columns 0 and 1 of row 14. It has mouse and key listeners but no
            // action listener, so what a click or a key press does depends only on those two
            // listeners.
            button5.setFont(font);
            button5.setText("Delete Certificate");
            button5.setPreferredSize(new Dimension(50, 19));
            button5.setBorder(new LineBorder(Color.@black));
            button5.setMinimumSize(new Dimension(25, 19));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 14;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 74;
            gridbagconstraints.insets = new Insets(15, 15, 0, 305);
            button5.addMouseListener(new DeleteCertificateButtonMouseListener(this));
            button5.addKeyListener(new DeleteCertificateButtonKeyListener(this));
            panel10.add(button5, gridbagconstraints);
            button6.setPreferredSize(new Dimension(16, 19));
			button6.setFont(font);
            button6.setText("Update Certificate");
            button6.setBorder(new LineBorder(Color.@black));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 14;
            gridbagconstraints.ipadx = 104;
            gridbagconstraints.insets = new Insets(15, 50, 0, 85);
            // button6 sits in column 1 of row 14, beside button5, and is wired the same way with
            // mouse and key listeners only.
            button6.addMouseListener(new UpdateCertificateButtonMouseListener(this));
            button6.addKeyListener(new UpdateCertificateButtonKeyListener(this));
            panel10.add(button6, gridbagconstraints);
            // securityCheckBox gets no listener in this method. It spans columns 0 and 1 of row
            // 11, between the passphrase row and the FIPS row.
            securityCheckBox.setFont(font);
            securityCheckBox.setText("Enable Secure Connection");
            checkBox2.setPreferredSize(new Dimension(190, 25));
            checkBox2.setMaximumSize(new Dimension(190, 25));
            checkBox2.setMinimumSize(new Dimension(190, 25));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 11;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 100;
            gridbagconstraints.insets = new Insets(8, 50, 0, 215);
            panel10.add(securityCheckBox, gridbagconstraints);
            fipsCompliantCheckBox.setFont(font);
            fipsCompliantCheckBox.setText("FIPS Compliant");
            fipsCompliantCheckBox.setPreferredSize(new Dimension(190, 25));
            fipsCompliantCheckBox.setMaximumSize(new Dimension(190, 25));
            fipsCompliantCheckBox.setMinimumSize(new Dimension(190, 25));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 12;
            gridbagconstraints.gridwidth = 2;
            // anchor WEST with a left inset of 60 lines the FIPS box up with the caption column,
            // instead of centring it as the other rows are.
            gridbagconstraints.anchor = GridBagConstraints.WEST;
            gridbagconstraints.insets = new Insets(8, 60, 0, 0);
            panel10.add(fipsCompliantCheckBox, gridbagconstraints);
            // checkBox8 takes row 0 alone in column 0, above the trace level row. It has a fixed
            // size of 225x25.
            checkBox8.setFont(font);
            checkBox8.setText("Enable Security Tracing");
            checkBox8.setPreferredSize(new Dimension(225, 25));
            checkBox8.setMaximumSize(new Dimension(225, 25));
            checkBox8.setMinimumSize(new Dimension(225, 25));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 0;
            gridbagconstraints.ipadx = 25;
            gridbagconstraints.insets = new Insets(8, 50, 0, 0);
            panel10.add(checkBox8, gridbagconstraints);
            textField59.setEditable(false);
            textField59.setFont(font);
            textField59.setText("Select Trace Level");
            textField59.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            textField59.setPreferredSize(new Dimension(176, 19));
            textField59.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            textField59.setMinimumSize(new Dimension(176, 19));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 1;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 74;
            gridbagconstraints.insets = new Insets(8, 60, 0, 215);
            panel10.add(textField59, gridbagconstraints);
            // comboBox2 is placed in column 1 of row 1, next to the Select Trace Level caption,
            // with ipadx 40.
            comboBox2.setFont(font);
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 1;
            gridbagconstraints.ipadx = 40;
            gridbagconstraints.insets = new Insets(8, 50, 0, 85);
            panel10.add(comboBox2, gridbagconstraints);
            tabbedPane.addTab("Security", panel10);
            // panel6 is the "Language" tab. It holds a caption, the language combo box, an address
            // row and the locale button, all anchored to LINE_START.
            panel6.setLayout(new GridBagLayout());
            panel6.addComponentListener(new LanguageTabComponentListener(this));
            // JComboBox notifies item listeners from the last one registered to the first, so
            // LanguageComboBoxExtraItemListener runs before LanguageComboBoxItemListener on each
            // selection change.
            comboBox1.addItemListener(new LanguageComboBoxItemListener(this));
            comboBox1.addItemListener(new LanguageComboBoxExtraItemListener(this));
            label7.setText("Select Language");
            label7.setForeground(Color.@black);
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 0;
            gridbagconstraints.anchor = GridBagConstraints.LINE_START;
            gridbagconstraints.insets = new Insets(50, 60, 0, 0);
            panel6.add(label7, gridbagconstraints);
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 1;
            gridbagconstraints.gridwidth = 2;
            // ipadx 255 widens the combo box past its item-based width. Spanning two columns lets
            // it reach under the address box in column 1.
            gridbagconstraints.ipadx = 255;
            gridbagconstraints.anchor = GridBagConstraints.LINE_START;
            gridbagconstraints.insets = new Insets(5, 60, 12, 12);
            panel6.add(comboBox1, gridbagconstraints);
            textField63.setEditable(false);
            textField63.setFont(font);
            textField63.setText("TFTP Server IP-Address");
            textField63.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            textField63.setPreferredSize(new Dimension(80, 19));
            textField63.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            textField63.setMinimumSize(new Dimension(80, 19));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 9;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 74;
            gridbagconstraints.anchor = GridBagConstraints.LINE_START;
            // Rows 2 to 8 of panel6 hold nothing and so have zero height. The 150-pixel top inset
            // on this row and the next is what opens the gap below the combo box.
            gridbagconstraints.insets = new Insets(150, 60, 0, 215);
            panel6.add(textField63, gridbagconstraints);
            textField62.setPreferredSize(new Dimension(16, 19));
            textField62.setFont(font);
            textField62.setBorder(new LineBorder(Color.@black));
            // This focus listener runs when the address box gains or loses focus.
            textField62.addFocusListener(new LanguageTFTPServerFieldFocusListener(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 9;
            gridbagconstraints.ipadx = 104;
            gridbagconstraints.insets = new Insets(150, 120, 0, 85);
            panel6.add(textField62, gridbagconstraints);
            button7.setFont(font);
            // button7 has mouse and key listeners only, and sits in column 0 of row 10 with a
            // 50-pixel gap above it.
            button7.setText("UpdateLocale");
            button7.setPreferredSize(new Dimension(150, 25));
            button7.addMouseListener(new UpdateLocaleButtonMouseListener(this));
            button7.addKeyListener(new UpdateLocaleButtonKeyListener(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 10;
            gridbagconstraints.ipady = 4;
            gridbagconstraints.anchor = GridBagConstraints.LINE_START;
            gridbagconstraints.insets = new Insets(50, 60, 16, 0);
            panel6.add(button7, gridbagconstraints);
            // The trailing spaces widen this tab's title. The tab is index 5, the last one added.
            tabbedPane.addTab("Language      ", panel6);
            // setSelectedComponent needs panel6 to be in the pane already, so this check must come
            // after the addTab above. Otherwise JTabbedPane keeps the first tab it was given,
            // JTabbedPane Tracing, selected.
            if (boolValue2)
            {
                tabbedPane.setSelectedComponent(panel6);
            }
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 0;
            gridbagconstraints.gridwidth = 5;
            gridbagconstraints.ipadx = 40;
            gridbagconstraints.ipady = -80;
            gridbagconstraints.insets = new Insets(12, 14, 0, 27);
            // The pane's cell is 550 + 40 = 590 plus insets 14 and 27, for 631 wide. Its height is
            // 560 - 80 = 480 plus the 12 on top, for 492. gridwidth 5 spreads it over the button
            // columns below.
            panel1.add(tabbedPane, gridbagconstraints);
            button4.setText("Add");
            // Add and Remove sit on panel1, below the tab pane, so they are visible and active
            // whichever tab is selected.
            button4.addMouseListener(new AddButtonMouseListener(this));
            button4.addKeyListener(new AddButtonKeyListener(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 1;
            gridbagconstraints.ipady = 3;
            gridbagconstraints.insets = new Insets(18, 80, 16, 0);
            panel1.add(button4, gridbagconstraints);
            button3.setText("Remove");
            button3.addMouseListener(new RemoveButtonMouseListener(this));
            button3.addKeyListener(new RemoveButtonKeyListener(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 1;
            gridbagconstraints.ipady = 3;
            gridbagconstraints.insets = new Insets(18, 23, 16, 0);
            panel1.add(button3, gridbagconstraints);
            button2.setText("OK");
            // OK has mouse, key and action listeners. A mouse click delivers both mouse events and
            // an action event, so one click reaches two of these three listeners.
            button2.addMouseListener(new OkButtonMouseListener(this));
            button2.addKeyListener(new OkButtonKeyListener(this));
            button2.addActionListener(new OkButtonActionListener(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 2;
            gridbagconstraints.gridy = 1;
            gridbagconstraints.ipady = 3;
            gridbagconstraints.insets = new Insets(18, 29, 16, 0);
            panel1.add(button2, gridbagconstraints);
            button1.setText("Cancel");
            // Cancel is wired like OK: a click notifies both its mouse listener and its action
            // listener.
            button1.addMouseListener(new CancelButtonMouseListener(this));
            button1.addKeyListener(new CancelButtonKeyListener(this));
            button1.addActionListener(new CancelButtonActionListener(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 3;
            gridbagconstraints.gridy = 1;
            gridbagconstraints.ipady = 3;
            gridbagconstraints.insets = new Insets(18, 29, 16, 0);
            panel1.add(button1, gridbagconstraints);
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 0;
            // panel1's fixed 600x650 becomes 600 - 29 = 571 wide and 650 - 94 = 556 tall. That is
            // the size the content pane asks for when pack runs.
            gridbagconstraints.ipadx = -29;
            gridbagconstraints.ipady = -94;
            getContentPane().add(panel1, gridbagconstraints);
            // pack sizes the frame to the content pane's preferred size plus its decorations. It
            // has to come after every add, or the window would be sized for a partly built tree.
            pack();
		}
	}
}
