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
		/// Builds every component of the settings window and lays it out. Each component is
		/// constructed in the block below before any of them is configured or added, so the layout
		/// code further down can refer to any field in any order. This method has to finish before
		/// the window is shown, because pack() at the end computes the window size from everything
		/// added here.
		/// </summary>
		private void buildWindow(){
            // One bold 12-point font is shared by the checkboxes, the read-only caption fields,
            // the titled borders and the buttons, so the tabs render with matching text.
            Font font = new Font("Dialog", Font.BOLD, 12);

            // Construction block. A component that is used below but not created here would cause
            // a NullPointerException at its first configuring call, so a new widget field needs
            // its own line in this list.
            dgy = new JPanel();
            gridy = new JTabbedPane();
            dgz = new JPanel();
            dgu = new JLabel();
            dgv = new JLabel();
            dhe = new JPanel();
            dhf = new JPanel();
            dha = new JPanel();
            dgl = new JCheckBox();
            dgm = new JCheckBox();
            dgn = new JCheckBox();
            dgp = new JCheckBox();
            ipadx = new JTextField();
            insets = new JTextField();
            setAlarmServiceHostname = new JTextField();
            insertItemAt = new JTextField();
            dgr = new JLabel();
            dgs = new JLabel();
            dgt = new JLabel();
            ipady = new JTextField();
            isEmpty = new JTextField();
            isSelected = new JTextField();
            lastIndexOf = new JTextField();
            length = new JTextField();
            load = new JTextField();
            dgo = new JCheckBox();
            getUseSyslog = new JTextField();
            getTraceNames = new JTextField();
            getTracePath = new JTextField();
            dhi = new JTextField();
            getSystemResource = new JTextField();
            getUseFileTrace = new JTextField();
            getTraceDirectory = new JTextField();
            getTraceFileSize = new JTextField();
            getText = new JTextField();
            getUseAlarmService = new JTextField();
            dhb = new JPanel();
            dgw = new JLabel();
            indexOf = new JTextField();
            dhg = new JPanel();
            dfz = new JTextField();
            dgb = new JTextField();
            dga = new JTextField();
            dgi = new JTextField();
            dgh = new JTextField();
            dgg = new JTextField();
            dgf = new JTextField();
            dge = new JTextField();
            dgd = new JTextField();
            dgc = new JTextField();
            dhc = new JPanel();
            this.dgj = new JCheckBox();
			// The checkbox state is loaded from dex here, before the item listener is attached
			// further down. Because the listener is not yet registered, this setSelected call does
			// not notify it. If the listener were attached first, loading the stored value would
			// fire it as if the user had clicked.
			this.dgj.setSelected(dex.getPeriodicWakeupEnabled());
            parseInt = new JTextField();
            println = new JTextField();
            read = new JTextField();
            remove = new JTextField();
            save = new JTextField();
            removeAllItems = new JTextField();
            replaceAll = new JTextField();
            dgk = new JCheckBox();
			// Same ordering as the wakeup checkbox: dgk takes its stored value before its item
			// listener is attached, so the initial value does not fire that listener.
			this.dgk.setSelected(dex.getQueueStatsEnabled());
            getUseProgressAsDisconnectedCauses = new JTextField();              
            gridwidth = new JTextField();
            gridheight = new JTextField();
            getUseJavaConsoleTrace = new JTextField();
            dhh = new JTextField();
            getVersion = new JTextField();
            getUseSameDir = new JTextField();
            getTraceValue = new JTextField();
            gridx = new JTextField();
            @out = new JTextField();
            printStackTrace = new JTextField();
            setAlarmServicePort = new JPanel();
            setAlignmentX = new JCheckBox();
            setAlignmentY = new JCheckBox();
            setAutoscrolls = false;
            setBackground = new JTextField();
            setBorder = new JTextField();
            setCtiRequestTimeout = new JTextField();
            setDebuggingValue = new JTextField();
            setDesiredServerHeartbeatInterval = new JTextField();
            setDisabledTextColor = new JTextField();
            setEditable = new JTextField();
            setEnabled = new JTextField();
            setFileNameBase = new JTextField();
            setFileNameExtension = new JButton();
            setFont = new JButton();
            setForeground = new JTextField();
            setHorizontalAlignment = new JTextField();
            setHorizontalTextPosition = new JTextField();
            setJTAPINotificationPort = new JTextField();
            setJtapiPostConditionTimeout = new JTextField();
            setLanguage = new JTextField();
            setLanguageTFTPServerIP = new JTextField();
            setLayout = new JTextField();
            setMaximumSize = new JComboBox();
            setMinimumSize = new JCheckBox();
            setNumTraceFiles = new JTextField();
            setPeriodicWakeupEnabled = new JTextField();
            setPeriodicWakeupInterval = new JTextField();
            setPreferredSize = new JTextField();
            dhd = new JPanel();
            dgq = new JComboBox();
            // This call sits after dgq has been created and before any item listener is added to
            // dgq, so any items it puts into dgq cannot trigger those listeners.
            getJTAPINotificationPort();
            dgx = new JLabel();
            dfy = new JButton();
            dfx = new JButton();
            dfw = new JButton();
            dfv = new JButton();
            setProviderOpenRequestTimeout = new JTextField();
            setProviderRetryInterval = new JTextField();
            setQueueSizeThreshold = new JButton("UploadLocale");
			
            // GridBagLayout on the content pane lets the single outer panel be placed with the
            // padding values set at the end of this method.
            getContentPane().setLayout(new GridBagLayout());
            // The title is built from two localized strings looked up by key, with the library
            // version between them, each part separated by one space. A missing key therefore
            // affects only the window title.
            setTitle(new StringBuffer().append(dff.getString("KEY_JTAPI_PREF")).append(" ").append(new CalranexJtapiVersion().getVersion()).append(" ").append(dff.getString("KEY_RELEASE")).toString());
            // DISPOSE_ON_CLOSE releases this window when it is closed without exiting the JVM.
            // That matters when the window runs inside a host process that should keep running.
            setDefaultCloseOperation(WindowConstants.__Fields.DISPOSE_ON_CLOSE);
            addWindowListener(new bu(this));
            // dgy is the outer panel. Row 0 holds the tabbed pane, and row 1 holds the Add,
            // Remove, OK and Cancel buttons in columns 0 to 3.
            dgy.setLayout(new GridBagLayout());
            dgy.setPreferredSize(new Dimension(600, 650));
            dgy.setMinimumSize(new Dimension(500, 700));
            dgy.setAlignmentY(0.0f);
            dgy.setAlignmentX(0.0f);
            dgy.setAutoscrolls(true);
            // gridy here is a JTabbedPane field. It is a different thing from the
            // gridbagconstraints.gridy row index used throughout this method.
            gridy.setPreferredSize(new Dimension(550, 560));
            gridy.setMinimumSize(new Dimension(530, 560));
            gridy.setAlignmentX(0.0f);
            gridy.setAutoscrolls(true);
            // dgz is the "JTAPI Tracing" tab. Rows 0 and 2 hold the captions, and rows 1 and 3
            // hold the white boxed panels below each caption.
            dgz.setLayout(new GridBagLayout());
            dgz.setPreferredSize(new Dimension(580, 461));
            dgz.setMinimumSize(new Dimension(500, 400));
            dgz.addComponentListener(new cj(this));
            dgu.setText("Trace Levels");
            dgu.setForeground(Color.@black);
            // A fresh GridBagConstraints is created for every add(). This resets gridwidth,
            // gridheight, ipadx, ipady, anchor and insets to their defaults, so no value carries
            // over from the previous component. GridBagLayout copies the constraints when add() is
            // called, so changing the object afterwards does not move a component that has already
            // been added.
            GridBagConstraints gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 0;
            // The large right inset takes up the rest of the cell width, so the caption stays near
            // the left edge instead of being centred.
            gridbagconstraints.insets = new Insets(10, 70, 0, 382);
            dgz.add(dgu, gridbagconstraints);
            dgv.setText("Debug Levels");
            dgv.setForeground(Color.@black);
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 2;
            gridbagconstraints.insets = new Insets(15, 80, 0, 369);
            dgz.add(dgv, gridbagconstraints);
            dhe.setLayout(new GridBagLayout());
            dhe.setBorder(new LineBorder(Color.@black));
            dhe.setBackground(Color.@white);
            // Preferred and minimum size are set to the same value so the layout cannot shrink the
            // box below 150 by 102.
            dhe.setPreferredSize(new Dimension(150, 102));
            dhe.setMinimumSize(new Dimension(150, 102));
            dhe.setAutoscrolls(true);
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 1;
            // ipadx and ipady add to the component's minimum size. Here that gives 150 + 340 = 490
            // pixels wide and 102 + 13 = 115 pixels high.
            gridbagconstraints.ipadx = 340;
            gridbagconstraints.ipady = 13;
            gridbagconstraints.insets = new Insets(3, 20, 0, 15);
            dgz.add(dhe, gridbagconstraints);
            dhf.setLayout(new GridBagLayout());
            dhf.setBorder(new LineBorder(Color.@black));
            dhf.setBackground(Color.@white);
            // This box is twice as tall as the trace-level box above it (202 against 102), so it
            // can hold more rows.
            dhf.setPreferredSize(new Dimension(150, 202));
            dhf.setMinimumSize(new Dimension(150, 202));
            dhf.setAutoscrolls(true);
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 3;
            // With padding this box comes to 150 + 340 = 490 by 202 + 23 = 225 pixels. The
            // 46-pixel bottom inset leaves a gap before the tab edge.
            gridbagconstraints.ipadx = 340;
            gridbagconstraints.ipady = 23;
            gridbagconstraints.insets = new Insets(3, 20, 46, 15);
            dgz.add(dhf, gridbagconstraints);
            // Tabs are indexed in the order addTab is called: Tracing 0, Log Destination 1,
            // CallManagers 2, Advanced 3, Security 4, Language 5. Adding or reordering tabs shifts
            // these indexes.
            gridy.addTab("JTAPI Tracing", dgz);
            // dha is the "Log Destination" tab. Row 0 holds two checkboxes, rows 1 to 3 hold the
            // alarm service and syslog groups, row 3 also holds the log file and console
            // checkboxes, and rows 4 to 10 hold the log file settings.
            dha.setLayout(new GridBagLayout());
            dha.setAutoscrolls(true);
            dha.addComponentListener(new cw(this));
            dgl.setFont(font);
            // The checkbox text is assigned through a local variable. The result is the same as
            // the literal text used by the other checkboxes.
            string text = "Enable Alarm Settings";
            dgl.setText(text);
            dgl.addItemListener(new dh(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 0;
            gridbagconstraints.ipadx = 44;
            gridbagconstraints.insets = new Insets(10, 70, 0, 0);
            dha.add(dgl, gridbagconstraints);
            dgm.setFont(font);
            dgm.setText("Use Syslog");
            dgm.addItemListener(new ds(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 0;
            // gridwidth 2 lets this checkbox span columns 1 and 2, above both the syslog caption
            // and its fields.
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 44;
            gridbagconstraints.insets = new Insets(10, 40, 0, 95);
            dha.add(dgm, gridbagconstraints);
            dgn.setFont(font);
            dgn.setText("Use Rotating Log Files");
            dgn.addItemListener(new dt(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 3;
            gridbagconstraints.insets = new Insets(22, 90, 0, 23);
            dha.add(dgn, gridbagconstraints);
            dgp.setFont(font);
            dgp.setText("Use Java Console");
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 3;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 8;
            gridbagconstraints.insets = new Insets(22, 60, 0, 75);
            dha.add(dgp, gridbagconstraints);
            // 514 is the standard syslog port, shown as the default for the syslog port field in
            // column 2.
            ipadx.setText("514");
            ipadx.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            ipadx.setMinimumSize(new Dimension(22, 20));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 2;
            gridbagconstraints.gridy = 2;
            // gridheight 2 makes the field span rows 2 and 3. The insets of 20 above and 43 below
            // place it on the "Port" caption line rather than in the middle of the span.
            gridbagconstraints.gridheight = 2;
            gridbagconstraints.ipadx = 15;
            gridbagconstraints.insets = new Insets(20, 50, 43, 75);
            dha.add(ipadx, gridbagconstraints);
            insets.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            // Preferred and minimum size are both 22 by 20 so the collector field keeps its small
            // base size. ipadx 38 then adds to that width.
            insets.setPreferredSize(new Dimension(22, 20));
            insets.setMinimumSize(new Dimension(22, 20));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 2;
            gridbagconstraints.gridy = 1;
            gridbagconstraints.ipadx = 38;
            gridbagconstraints.insets = new Insets(26, 30, 0, 75);
            dha.add(insets, gridbagconstraints);
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 1;
            gridbagconstraints.gridheight = 2;
            gridbagconstraints.ipadx = 76;
            gridbagconstraints.insets = new Insets(26, 180, 37, 0);
            // This field sits in column 0 and spans rows 1 to 2. The 180-pixel left inset places
            // it to the right of the "Host Name" caption, which occupies the same cell.
            dha.add(setAlarmServiceHostname, gridbagconstraints);
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 2;
            gridbagconstraints.gridheight = 2;
            gridbagconstraints.ipadx = 76;
            gridbagconstraints.insets = new Insets(20, 180, 43, 0);
            // This field is the alarm service port input. It shares rows 2 to 3 with the "Host
            // Port" caption and is offset by the same 180-pixel left inset.
            dha.add(insertItemAt, gridbagconstraints);
            dgr.setFont(font);
            // dgr, dgs and dgt are labels with no text that exist only to draw a titled border.
            // Each one spans the same cells as the fields it frames. Swing paints the child with
            // the lowest index last, so the fields added earlier in this method are painted over
            // these frames and stay visible. Adding a frame before the fields it covers would hide
            // them.
            dgr.setBorder(new TitledBorder(null, "Alarm Service Settings", TitledBorder.DEFAULT_JUSTIFICATION, TitledBorder.DEFAULT_POSITION, font, Color.@black));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 1;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.gridheight = 3;
            // ipadx 230 and ipady 74 size this frame to surround the host and port rows. Changing
            // the rows inside it requires matching changes here.
            gridbagconstraints.ipadx = 230;
            gridbagconstraints.ipady = 74;
            gridbagconstraints.insets = new Insets(6, 30, 24, 90);
            dha.add(dgr, gridbagconstraints);
            dgs.setBorder(new TitledBorder(null, "Syslog Settings", TitledBorder.DEFAULT_JUSTIFICATION, TitledBorder.DEFAULT_POSITION, font, Color.@black));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 1;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.gridheight = 3;
            gridbagconstraints.ipadx = 180;
            gridbagconstraints.ipady = 74;
            gridbagconstraints.insets = new Insets(6, 20, 24, 55);
            dha.add(dgs, gridbagconstraints);
            dgt.setFont(font);
            dgt.setBorder(new TitledBorder(null, "Log File Settings", TitledBorder.DEFAULT_JUSTIFICATION, TitledBorder.DEFAULT_POSITION, font, Color.@black));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 4;
            gridbagconstraints.gridwidth = 3;
            gridbagconstraints.gridheight = 7;
            // This frame spans three columns and seven rows (rows 4 to 10), covering all of the
            // log file settings.
            gridbagconstraints.ipadx = 470;
            gridbagconstraints.ipady = 234;
            gridbagconstraints.insets = new Insets(16, 20, 11, 25);
            dha.add(dgt, gridbagconstraints);
            // "." is the default directory for log files, which is the current directory.
            ipady.setText(".");
            ipady.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            ipady.setPreferredSize(new Dimension(120, 21));
            ipady.setMinimumSize(new Dimension(120, 21));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 7;
            gridbagconstraints.gridwidth =2;
            // A negative ipady removes one pixel from the field's 21-pixel minimum height. That
            // leaves 20 pixels, matching the caption in the same row.
            gridbagconstraints.ipady = -1;
            gridbagconstraints.insets = new Insets(20, 50, 0, 95);
            dha.add(ipady, gridbagconstraints);
            isEmpty.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            isEmpty.setPreferredSize(new Dimension(120, 21));
            isEmpty.setMinimumSize(new Dimension(120, 21));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 8;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.insets = new Insets(10, 50, 0, 95);
            dha.add(isEmpty, gridbagconstraints);
            // This is the default base name for log files. It sits in row 9, beside the "File Name
            // Base" caption.
            isSelected.setText("CalranexJtapi");
            isSelected.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            isSelected.setPreferredSize(new Dimension(120, 21));
            isSelected.setMinimumSize(new Dimension(120, 21));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 9;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.insets = new Insets(9, 50, 0, 95);
            dha.add(isSelected, gridbagconstraints);
            // This is the default file extension. It sits in row 10, beside the "File Name
            // Extension" caption.
            lastIndexOf.setText("log");
            lastIndexOf.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            lastIndexOf.setPreferredSize(new Dimension(120, 21));
            lastIndexOf.setMinimumSize(new Dimension(120, 21));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 10;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.insets = new Insets(9, 50, 30, 95);
            dha.add(lastIndexOf, gridbagconstraints);
            // Row 4 pairs with the "Maximum Number Of Log Files" caption, so the default is 2
            // files.
            length.setText("2");
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 4;
            gridbagconstraints.ipadx = 19;
            gridbagconstraints.insets = new Insets(36, 70, 0, 0);
            dha.add(length, gridbagconstraints);
            // A focus listener is attached to the file count field and not to the other log file
            // fields.
            length.addFocusListener(new du(this));
            // Row 5 pairs with the "Maximum Log File Size (MB)" caption, so the default is 1 MB.
            load.setText("1");
            load.addActionListener(new dv(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 5;
            gridbagconstraints.ipadx = 19;
            gridbagconstraints.insets = new Insets(9, 70, 0, 0);
            dha.add(load, gridbagconstraints);
            dgo.setFont(font);
            // The trailing spaces widen the checkbox text so its box lines up with the fields
            // below.
            dgo.setText("Use the Same Directory         ");
            dgo.setHorizontalTextPosition(SwingConstants.__Fields.RIGHT);
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 6;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 49;
            gridbagconstraints.ipady = -4;
            gridbagconstraints.insets = new Insets(19, 70, 0, 60);
            dha.add(dgo, gridbagconstraints);
            // Captions in this window are read-only JTextFields rather than JLabels. They are made
            // non-editable and given a 1-pixel empty border, so they look like labels but have the
            // same height and text baseline as the input fields next to them.
            getUseSyslog.setText("Path");
            getUseSyslog.setEditable(false);
            getUseSyslog.setFont(font);
            getUseSyslog.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            getUseSyslog.setPreferredSize(new Dimension(160, 18));
            // The empty border replaces the normal text field border, so the caption shows no box.
            getUseSyslog.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            getUseSyslog.setMinimumSize(new Dimension(160, 18));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 7;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 50;
            gridbagconstraints.insets = new Insets(20, 70, 2, 80);
            dha.add(getUseSyslog, gridbagconstraints);
            getTraceNames.setText("Host Name");
            getTraceNames.setEditable(false);
            getTraceNames.setFont(font);
            getTraceNames.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            getTraceNames.setPreferredSize(new Dimension(64, 18));
            getTraceNames.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            getTraceNames.setMinimumSize(new Dimension(64, 18));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 1;
            gridbagconstraints.ipadx = 16;
            gridbagconstraints.insets = new Insets(26, 90, 2, 90);
            dha.add(getTraceNames, gridbagconstraints);
            getTracePath.setText("Host Port");
            getTracePath.setEditable(false);
            getTracePath.setFont(font);
            getTracePath.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            getTracePath.setPreferredSize(new Dimension(64, 18));
            getTracePath.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            getTracePath.setMinimumSize(new Dimension(64, 18));
            // An action listener is attached to this read-only caption. It is the only caption in
            // the tab that has one.
            getTracePath.addActionListener(new dw(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 2;
            gridbagconstraints.ipadx = 16;
            gridbagconstraints.insets = new Insets(20, 90, 0, 90);
            dha.add(getTracePath, gridbagconstraints);
            // This caption sits in column 1, row 1, inside the syslog frame, next to the collector
            // field placed in column 2.
            dhi.setText("Collector");
            dhi.setEditable(false);
            dhi.setFont(font);
            dhi.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            dhi.setPreferredSize(new Dimension(62, 18));
            dhi.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            dhi.setMinimumSize(new Dimension(62, 18));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 1;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 28;
            gridbagconstraints.insets = new Insets(26, 30, 2, 145);
            dha.add(dhi, gridbagconstraints);
            getSystemResource.setText("Port");
            getSystemResource.setEditable(false);
            getSystemResource.setFont(font);
            getSystemResource.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            getSystemResource.setPreferredSize(new Dimension(52, 18));
            getSystemResource.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            getSystemResource.setMinimumSize(new Dimension(52, 18));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 2;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 48;
            gridbagconstraints.insets = new Insets(20, 30, 0, 135);
            dha.add(getSystemResource, gridbagconstraints);
            getUseFileTrace.setText("Maximum Number Of Log Files");
            getUseFileTrace.setEditable(false);
            getUseFileTrace.setFont(font);
            getUseFileTrace.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            getUseFileTrace.setPreferredSize(new Dimension(160, 18));
            getUseFileTrace.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            getUseFileTrace.setMinimumSize(new Dimension(160, 18));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 4;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 90;
            gridbagconstraints.insets = new Insets(36, 70, 3, 40);
            dha.add(getUseFileTrace, gridbagconstraints);
            // Captions in rows 7 to 10 line up with the path, directory, file name and extension
            // inputs in column 1 of the same rows. Rows are matched by gridy value, not by the
            // order in which components are added.
            getTraceDirectory.setText("File Name Extension");
            getTraceDirectory.setEditable(false);
            getTraceDirectory.setFont(font);
            getTraceDirectory.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            getTraceDirectory.setPreferredSize(new Dimension(160, 18));
            getTraceDirectory.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            getTraceDirectory.setMinimumSize(new Dimension(160, 18));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 10;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 50;
            gridbagconstraints.insets = new Insets(9, 70, 33, 80);
            dha.add(getTraceDirectory, gridbagconstraints);
            getTraceFileSize.setText("File Name Base");
            getTraceFileSize.setEditable(false);
            getTraceFileSize.setFont(font);
            getTraceFileSize.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            getTraceFileSize.setPreferredSize(new Dimension(160, 18));
            getTraceFileSize.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            getTraceFileSize.setMinimumSize(new Dimension(160, 18));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 9;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 50;
            gridbagconstraints.insets = new Insets(9, 70, 3, 80);
            dha.add(getTraceFileSize, gridbagconstraints);
            getText.setText("Directory Name Base");
            getText.setEditable(false);
            getText.setFont(font);
            getText.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            getText.setPreferredSize(new Dimension(160, 18));
            getText.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            getText.setMinimumSize(new Dimension(160, 18));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 8;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 50;
            gridbagconstraints.insets = new Insets(10, 70, 3, 80);
            dha.add(getText, gridbagconstraints);
            getUseAlarmService.setText("Maximum Log File Size (MB)");
            getUseAlarmService.setEditable(false);
            getUseAlarmService.setFont(font);
            getUseAlarmService.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            getUseAlarmService.setPreferredSize(new Dimension(160, 18));
            getUseAlarmService.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            getUseAlarmService.setMinimumSize(new Dimension(160, 18));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 5;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 90;
            gridbagconstraints.insets= new Insets(9, 70, 3, 40);
            dha.add(getUseAlarmService, gridbagconstraints);
            gridy.addTab("Log Destination", dha);
            // dhb is the "CallManagers" tab. It has an input row for a new server address and a
            // boxed list of existing entries.
            dhb.setLayout(new GridBagLayout());
            dhb.addComponentListener(new bv(this));
            dgw.setText("New Calranex Unified Communications Manager:");
            dgw.setToolTipText("Add the IP Address of the New Calranex Unified Communications Manager");
            dgw.setForeground(Color.@black);
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 1;
            gridbagconstraints.insets = new Insets(30, 30, 54, 0);
            dhb.add(dgw, gridbagconstraints);
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 1;
            gridbagconstraints.ipadx = 116;
            gridbagconstraints.insets = new Insets(30, 15, 50, 215);
            // indexOf is the entry field for a new server address, placed to the right of its
            // caption in row 1.
            dhb.add(indexOf, gridbagconstraints);
            dhg.setLayout(new GridBagLayout());
            // dhg holds ten read-only rows, at gridy 0 to 9, that show the server list. Each row
            // has its own mouse listener.
            dhg.setBorder(new TitledBorder(null, "List Of Calranex Unified Communications Managers", TitledBorder.DEFAULT_JUSTIFICATION, TitledBorder.DEFAULT_POSITION, font, Color.@black));
            dhg.setBackground(Color.@white);
            dfz.setEditable(false);
            dfz.setBackground(Color.@white);
            // The disabled text colour is white on a white background. This applies only while the
            // field is disabled.
            dfz.setDisabledTextColor(Color.@white);
            dfz.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            dfz.addMouseListener(new bw(this));
            // The list rows are added in the order 0, 1, 9, 8, 7, ..., 2. Their on-screen order
            // comes from gridy alone, so rows show from 0 at the top to 9 at the bottom.
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 0;
            gridbagconstraints.ipadx = 396;
            gridbagconstraints.insets = new Insets(20, 10, 0, 10);
            dhg.add(dfz, gridbagconstraints);
            dgb.setEditable(false);
            dgb.setBackground(Color.@white);
            dgb.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            dgb.addMouseListener(new bx(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 1;
            gridbagconstraints.ipadx = 396;
            gridbagconstraints.insets = new Insets(9, 10, 0, 10);
            dhg.add(dgb, gridbagconstraints);
            dga.setEditable(false);
            dga.setBackground(Color.@white);
            dga.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            dga.addMouseListener(new bz(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 9;
            gridbagconstraints.ipadx = 396;
            // Only the bottom row has a 39-pixel bottom inset. This leaves a margin between the
            // last entry and the titled border.
            gridbagconstraints.insets = new Insets(9, 10, 39, 10);
            dhg.add(dga, gridbagconstraints);
            dgi.setEditable(false);
            dgi.setBackground(Color.@white);
            dgi.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            dgi.addMouseListener(new cb(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 8;
            gridbagconstraints.ipadx = 396;
            gridbagconstraints.insets = new Insets(9, 10, 0, 10);
            dhg.add(dgi, gridbagconstraints);
            dgh.setEditable(false);
            dgh.setBackground(Color.@white);
            dgh.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            dgh.addMouseListener(new cd(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 7;
            gridbagconstraints.ipadx = 396;
            gridbagconstraints.insets = new Insets(9, 10, 0, 10);
            dhg.add(dgh, gridbagconstraints);
            dgg.setEditable(false);
            dgg.setBackground(Color.@white);
            dgg.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            dgg.addMouseListener(new ce(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 6;
            gridbagconstraints.ipadx = 396;
            gridbagconstraints.insets = new Insets(9, 10, 0, 10);
            dhg.add(dgg, gridbagconstraints);
            dgf.setEditable(false);
            dgf.setBackground(Color.@white);
            dgf.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            dgf.addMouseListener(new cf(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 5;
            gridbagconstraints.ipadx = 396;
            gridbagconstraints.insets = new Insets(9, 10, 0, 10);
            dhg.add(dgf, gridbagconstraints);
            dge.setEditable(false);
            dge.setBackground(Color.@white);
            dge.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            dge.addMouseListener(new cg(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 4;
            gridbagconstraints.ipadx = 396;
            gridbagconstraints.insets = new Insets(9, 10, 0, 10);
            dhg.add(dge, gridbagconstraints);
            dgd.setEditable(false);
            dgd.setBackground(Color.@white);
            dgd.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            dgd.addMouseListener(new ch(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 3;
            gridbagconstraints.ipadx = 396;
            gridbagconstraints.insets = new Insets(9, 10, 0, 10);
            dhg.add(dgd, gridbagconstraints);
            dgc.setEditable(false);
            dgc.setBackground(Color.@white);
            dgc.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            dgc.addMouseListener(new ck(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 2;
            gridbagconstraints.ipadx = 396;
            gridbagconstraints.insets = new Insets(9, 10, 0, 10);
            dhg.add(dgc, gridbagconstraints);
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 0;
            gridbagconstraints.gridwidth = 2;
            // Negative ipadx and ipady shrink the list panel below its computed minimum size, by
            // 10 and 26 pixels, to fit the tab.
            gridbagconstraints.ipadx = -10;
            gridbagconstraints.ipady = -26;
            gridbagconstraints.insets = new Insets(20, 30, 0, 37);
            dhb.add(dhg, gridbagconstraints);
            // This overload sets a tooltip on the tab heading. The null argument means the tab has
            // no icon.
            gridy.addTab("CallManagers", null, dhb, "List of Calranex Unified Communications Managers.");
            // dhc is the "Advanced" tab. Captions are in column 0 and inputs in column 1, and each
            // input belongs to the caption with the same gridy.
            dhc.setLayout(new GridBagLayout());
            dhc.setPreferredSize(new Dimension(475, 531));
            dhc.addComponentListener(new cl(this));
            this.dgj.setPreferredSize(new Dimension(190, 25));
            this.dgj.setText("Enable Periodic Wakeup ");
            this.dgj.setMaximumSize(new Dimension(190, 25));
            this.dgj.setMinimumSize(new Dimension(190, 25));
            this.dgj.addItemListener(new cm(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 0;
            gridbagconstraints.ipadx = 40;
            gridbagconstraints.insets = new Insets(20, 150, 0, 0);
            dhc.add(this.dgj, gridbagconstraints);
            // Row 1 pairs with "Periodic Wakeup Interval (sec)", so the default is 21 seconds.
            parseInt.setText("21");
            parseInt.setBorder(new LineBorder(Color.@black));
            parseInt.setAutoscrolls(false);
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 1;
            gridbagconstraints.ipadx = 84;
            gridbagconstraints.insets = new Insets(5, 80, 0, 85);
            dhc.add(parseInt, gridbagconstraints);
            // Row 3 pairs with "Queue Size Threshold". No default text is set, so the field starts
            // empty.
            println.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            println.setPreferredSize(new Dimension(16, 19));
            println.setBorder(new LineBorder(Color.@black));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 3;
            gridbagconstraints.ipadx = 84;
            gridbagconstraints.insets = new Insets(5, 80, 0, 85);
            dhc.add(println, gridbagconstraints);
            // Row 4 pairs with "CTI Request Timeout (sec)", so the default is 30 seconds.
            read.setText("30");
            read.setPreferredSize(new Dimension(16, 19));
            read.setBorder(new LineBorder(Color.@black));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 4;
            gridbagconstraints.ipadx = 84;
            gridbagconstraints.insets = new Insets(21, 80, 0, 85);
            dhc.add(read, gridbagconstraints);
            // Row 5 pairs with "Provider Open Request Timeout (sec)", so the default is 200
            // seconds.
            remove.setText("200");
            remove.setPreferredSize(new Dimension(16, 19));
            remove.setBorder(new LineBorder(Color.@black));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 5;
            gridbagconstraints.ipadx = 84;
            gridbagconstraints.insets = new Insets(21, 80, 0, 85);
            dhc.add(remove, gridbagconstraints);
            // Row 8 pairs with "Route Select Timeout (ms)". This is the only value in the tab
            // given in milliseconds, so 5000 means 5 seconds.
            save.setText("5000");
            save.setPreferredSize(new Dimension(16, 19));
            save.setBorder(new LineBorder(Color.@black));
            // Of the Advanced tab inputs, only the route select timeout field has an action
            // listener, which is notified when Enter is pressed in it.
            save.addActionListener(new cn(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 8;
            gridbagconstraints.ipadx = 84;
            gridbagconstraints.insets = new Insets(21, 80, 0, 85);
            dhc.add(save, gridbagconstraints);
            // Row 6 pairs with "Provider Retry Interval (sec)", so the default is 30 seconds.
            removeAllItems.setText("30");
            removeAllItems.setBorder(new LineBorder(Color.@black));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 6;
            gridbagconstraints.ipadx = 84;
            gridbagconstraints.insets = new Insets(21, 80, 0, 85);
            dhc.add(removeAllItems, gridbagconstraints);
            // Row 7 pairs with "Server Heartbeat Interval (sec)", so the default is 30 seconds.
            replaceAll.setText("30");
            replaceAll.setBorder(new LineBorder(Color.@black));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 7;
            gridbagconstraints.ipadx = 84;
            gridbagconstraints.insets = new Insets(21, 80, 0, 85);
            dhc.add(replaceAll, gridbagconstraints);
            // The queue stats checkbox sits in row 2, between the wakeup interval row and the
            // queue size row.
            dgk.setText("Enable Queue Stats");
            dgk.setPreferredSize(new Dimension(190, 25));
            dgk.setMaximumSize(new Dimension(190, 25));
            dgk.setMinimumSize(new Dimension(190, 25));
            // The item listener is attached only after the stored value was applied during
            // construction, so loading that value does not fire it.
            dgk.addItemListener(new cp(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 2;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 50;
            gridbagconstraints.insets = new Insets(21, 65, 0, 225);
            dhc.add(dgk, gridbagconstraints);
            getUseProgressAsDisconnectedCauses.setEditable(false);
            getUseProgressAsDisconnectedCauses.setFont(font);
            getUseProgressAsDisconnectedCauses.setText("Provider Retry Interval (sec)");
            getUseProgressAsDisconnectedCauses.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            getUseProgressAsDisconnectedCauses.setPreferredSize(new Dimension(176, 19));
            getUseProgressAsDisconnectedCauses.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            getUseProgressAsDisconnectedCauses.setMinimumSize(new Dimension(176, 19));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 6;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 74;
            gridbagconstraints.insets = new Insets(21, 65, 0, 215);
            dhc.add(getUseProgressAsDisconnectedCauses, gridbagconstraints);
            gridwidth.setEditable(false);
            gridwidth.setFont(font);
            gridwidth.setText("Server Heartbeat Interval (sec)");
            gridwidth.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            gridwidth.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            gridwidth.setMinimumSize(new Dimension(260, 19));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 7;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 74;
            gridbagconstraints.insets = new Insets(21, 145, 0, 215);
            dhc.add(gridwidth, gridbagconstraints);
            gridheight.setEditable(false);
            gridheight.setFont(font);
            gridheight.setText("Route Select Timeout (ms)");
            gridheight.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            gridheight.setPreferredSize(new Dimension(176, 19));
            gridheight.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            gridheight.setMinimumSize(new Dimension(176, 19));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 8;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 74;
            gridbagconstraints.insets = new Insets(21, 65, 0, 215);
            dhc.add(gridheight, gridbagconstraints);
            getUseJavaConsoleTrace.setEditable(false);
            getUseJavaConsoleTrace.setFont(font);
            getUseJavaConsoleTrace.setText("Provider Open Request Timeout (sec)");
            getUseJavaConsoleTrace.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            getUseJavaConsoleTrace.setPreferredSize(new Dimension(260, 19));
            getUseJavaConsoleTrace.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            getUseJavaConsoleTrace.setMinimumSize(new Dimension(260, 19));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 5;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 74;
            gridbagconstraints.insets = new Insets(21, 145, 0, 215);
            dhc.add(getUseJavaConsoleTrace, gridbagconstraints);
            dhh.setEditable(false);
            dhh.setFont(font);
            dhh.setText("CTI Request Timeout (sec)");
            dhh.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            dhh.setPreferredSize(new Dimension(176, 19));
            dhh.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            dhh.setMinimumSize(new Dimension(176, 19));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 4;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 74;
            gridbagconstraints.insets = new Insets(21, 65, 0, 215);
            dhc.add(dhh, gridbagconstraints);
            getVersion.setEditable(false);
            getVersion.setFont(font);
            getVersion.setText("Queue Size Threshold");
            getVersion.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            getVersion.setPreferredSize(new Dimension(176, 19));
            getVersion.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            getVersion.setMinimumSize(new Dimension(176, 19));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 3;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 74;
            gridbagconstraints.insets = new Insets(5, 65, 0, 215);
            dhc.add(getVersion, gridbagconstraints);
            getUseSameDir.setEditable(false);
            getUseSameDir.setFont(font);
            getUseSameDir.setText("Periodic Wakeup Interval (sec)");
            getUseSameDir.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            getUseSameDir.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            getUseSameDir.setMinimumSize(new Dimension(176, 19));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 1;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 74;
            gridbagconstraints.insets = new Insets(5, 60, 0, 215);
            dhc.add(getUseSameDir, gridbagconstraints);
            getTraceValue.setEditable(false);
            getTraceValue.setFont(font);
            getTraceValue.setText("JTAPI Post Condition Timeout (sec)");
            getTraceValue.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            getTraceValue.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            getTraceValue.setMinimumSize(new Dimension(320, 19));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 9;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 29;
            gridbagconstraints.insets = new Insets(21, 155, 0, 215);
            dhc.add(getTraceValue, gridbagconstraints);
            gridx.setEditable(false);
            gridx.setFont(font);
            gridx.setText("Use Progress As Disconnect");
            gridx.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            gridx.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            gridx.setMinimumSize(new Dimension(320, 19));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 10;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 29;
            gridbagconstraints.insets = new Insets(21, 155, 32, 215);
            dhc.add(gridx, gridbagconstraints);
            // Row 9 pairs with "JTAPI Post Condition Timeout (sec)", so the default is 0.
            @out.setText("0");
            @out.setPreferredSize(new Dimension(20, 19));
            @out.setBorder(new LineBorder(Color.@black));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 9;
            gridbagconstraints.ipadx = 84;
            gridbagconstraints.insets = new Insets(31, 80, 0, 85);
            dhc.add(@out, gridbagconstraints);
            // Row 10 pairs with "Use Progress As Disconnect", so the default is 15. Its 32-pixel
            // bottom inset matches the caption in the same row, so the last row ends at the same
            // height in both columns.
            printStackTrace.setText("15");
            printStackTrace.setBorder(new LineBorder(Color.@black));
            printStackTrace.setPreferredSize(new Dimension(20, 19));
			gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 10;
            gridbagconstraints.ipadx = 84;
            gridbagconstraints.insets = new Insets(31, 80, 32, 85);
            dhc.add(printStackTrace, gridbagconstraints);
            gridy.addTab("Advanced", dhc);
            // The "Security" tab panel is the field named setAlarmServicePort. Inputs pair with
            // captions by gridy: 2 user name, 3 instance ID, 4 authentication string, 5 TFTP
            // address, 6 TFTP port, 7 CAPF address, 8 CAPF port, 9 certificate path, 10
            // passphrase, 13 update status.
            setAlarmServicePort.setLayout(new GridBagLayout());
            setAlarmServicePort.setPreferredSize(new Dimension(475, 531));
            setAlarmServicePort.addComponentListener(new cq(this));
            setForeground.setEditable(false);
            setForeground.setFont(font);
            setForeground.setText("User Name");
            setForeground.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            setForeground.setPreferredSize(new Dimension(176, 19));
            setForeground.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            setForeground.setMinimumSize(new Dimension(176, 19));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 2;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 74;
            gridbagconstraints.insets = new Insets(8, 60, 0, 215);
            setAlarmServicePort.add(setForeground, gridbagconstraints);
            // This is the user name input (row 2). The field names in this tab do not describe
            // what each field holds; the gridy row does.
            setCtiRequestTimeout.setPreferredSize(new Dimension(16, 19));
            setCtiRequestTimeout.setBorder(new LineBorder(Color.@black));
            setCtiRequestTimeout.setFont(font);
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 2;
            gridbagconstraints.ipadx = 104;
            gridbagconstraints.insets = new Insets(8, 50, 0, 85);
            setAlarmServicePort.add(setCtiRequestTimeout, gridbagconstraints);
            setHorizontalAlignment.setEditable(false);
            setHorizontalAlignment.setFont(font);
            setHorizontalAlignment.setText("Instance ID");
            setHorizontalAlignment.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            setHorizontalAlignment.setPreferredSize(new Dimension(176, 19));
            setHorizontalAlignment.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            setHorizontalAlignment.setMinimumSize(new Dimension(176, 19));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 3;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 74;
            gridbagconstraints.insets = new Insets(8, 60, 0, 215);
            setAlarmServicePort.add(setHorizontalAlignment, gridbagconstraints);
            setDebuggingValue.setPreferredSize(new Dimension(16, 19));
            setDebuggingValue.setBorder(new LineBorder(Color.@black));
            setDebuggingValue.setFont(font);
            // A focus listener is attached to the instance ID input (row 3).
            setDebuggingValue.addFocusListener(new dx(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 3;
            gridbagconstraints.ipadx = 104;
            gridbagconstraints.insets = new Insets(8, 50, 0, 85);
            setAlarmServicePort.add(setDebuggingValue, gridbagconstraints);
            setHorizontalTextPosition.setEditable(false);
            setHorizontalTextPosition.setFont(font);
            setHorizontalTextPosition.setText("Authentication String");
            setHorizontalTextPosition.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            setHorizontalTextPosition.setPreferredSize(new Dimension(176, 19));
            setHorizontalTextPosition.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            setHorizontalTextPosition.setMinimumSize(new Dimension(176, 19));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 4;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 74;
            gridbagconstraints.insets = new Insets(8, 60, 0, 215);
            setAlarmServicePort.add(setHorizontalTextPosition, gridbagconstraints);
            setDesiredServerHeartbeatInterval.setPreferredSize(new Dimension(16, 19));
            setDesiredServerHeartbeatInterval.setFont(font);
            setDesiredServerHeartbeatInterval.setBorder(new LineBorder(Color.@black));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 4;
            gridbagconstraints.ipadx = 104;
            gridbagconstraints.insets = new Insets(8, 50, 0, 85);
            setAlarmServicePort.add(setDesiredServerHeartbeatInterval, gridbagconstraints);
            setJTAPINotificationPort.setEditable(false);
            setJTAPINotificationPort.setFont(font);
            setJTAPINotificationPort.setText("TFTP Server IP-Address");
            setJTAPINotificationPort.setPreferredSize(new Dimension(176, 19));
            setJTAPINotificationPort.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            setJTAPINotificationPort.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            setJTAPINotificationPort.setMinimumSize(new Dimension(176, 19));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 5;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 74;
            gridbagconstraints.insets = new Insets(8, 60, 0, 215);
            setAlarmServicePort.add(setJTAPINotificationPort, gridbagconstraints);
            setDisabledTextColor.setPreferredSize(new Dimension(16, 19));
            setDisabledTextColor.setFont(font);
            setDisabledTextColor.setBorder(new LineBorder(Color.@black));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 5;
            gridbagconstraints.ipadx = 104;
            gridbagconstraints.insets = new Insets(8, 50, 0, 85);
            setAlarmServicePort.add(setDisabledTextColor, gridbagconstraints);
            setPreferredSize.setEditable(false);
            setPreferredSize.setFont(font);
            setPreferredSize.setText("TFTP Server Port(Default:69)");
            setPreferredSize.setPreferredSize(new Dimension(176, 19));
            setPreferredSize.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            setPreferredSize.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            setPreferredSize.setMinimumSize(new Dimension(176, 19));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 6;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 74;
            gridbagconstraints.insets = new Insets(8, 60, 0, 215);
            setAlarmServicePort.add(setPreferredSize, gridbagconstraints);
            setPeriodicWakeupInterval.setPreferredSize(new Dimension(16, 19));
            setPeriodicWakeupInterval.setFont(font);
            setPeriodicWakeupInterval.setBorder(new LineBorder(Color.@black));
            // 69 is the standard TFTP port. It matches the default stated in the caption in row 6.
            setPeriodicWakeupInterval.setText("69");
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 6;
            gridbagconstraints.ipadx = 104;
            gridbagconstraints.insets = new Insets(8, 50, 0, 85);
            setAlarmServicePort.add(setPeriodicWakeupInterval, gridbagconstraints);
            setJtapiPostConditionTimeout.setEditable(false);
            setJtapiPostConditionTimeout.setFont(font);
            setJtapiPostConditionTimeout.setText("CAPF Server IP-Address");
            setJtapiPostConditionTimeout.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            setJtapiPostConditionTimeout.setPreferredSize(new Dimension(176, 19));
            setJtapiPostConditionTimeout.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            setJtapiPostConditionTimeout.setMinimumSize(new Dimension(176, 19));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 7;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 74;
            gridbagconstraints.insets = new Insets(8, 60, 0, 215);
            setAlarmServicePort.add(setJtapiPostConditionTimeout, gridbagconstraints);
            setEditable.setPreferredSize(new Dimension(16, 19));
            setEditable.setFont(font);
            setEditable.setBorder(new LineBorder(Color.@black));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 7;
            gridbagconstraints.ipadx = 104;
            gridbagconstraints.insets = new Insets(8, 50, 0, 85);
            setAlarmServicePort.add(setEditable, gridbagconstraints);
            setPeriodicWakeupEnabled.setEditable(false);
            setPeriodicWakeupEnabled.setFont(font);
            setPeriodicWakeupEnabled.setText("CAPF Server Port(Default:3804)");
            setPeriodicWakeupEnabled.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            setPeriodicWakeupEnabled.setPreferredSize(new Dimension(176, 19));
            setPeriodicWakeupEnabled.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            setPeriodicWakeupEnabled.setMinimumSize(new Dimension(176, 19));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 8;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 74;
            gridbagconstraints.insets = new Insets(8, 60, 0, 215);
            setAlarmServicePort.add(setPeriodicWakeupEnabled, gridbagconstraints);
            setNumTraceFiles.setPreferredSize(new Dimension(16, 19));
            setNumTraceFiles.setFont(font);
            setNumTraceFiles.setBorder(new LineBorder(Color.@black));
            // 3804 is the default CAPF port stated in the caption in row 8.
            setNumTraceFiles.setText("3804");
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 8;
            gridbagconstraints.ipadx = 104;
            gridbagconstraints.insets = new Insets(8, 50, 0, 85);
            setAlarmServicePort.add(setNumTraceFiles, gridbagconstraints);
            setLanguage.setEditable(false);
            setLanguage.setFont(font);
            setLanguage.setText("Certificate Path");
            setLanguage.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            setLanguage.setPreferredSize(new Dimension(176, 19));
            setLanguage.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            setLanguage.setMinimumSize(new Dimension(176, 19));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 9;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 74;
            gridbagconstraints.insets = new Insets(8, 60, 0, 215);
            setAlarmServicePort.add(setLanguage, gridbagconstraints);
            setEnabled.setPreferredSize(new Dimension(16, 19));
            setEnabled.setFont(font);
            setEnabled.setBorder(new LineBorder(Color.@black));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 9;
            gridbagconstraints.ipadx = 104;
            gridbagconstraints.insets = new Insets(8, 50, 0, 85);
            setAlarmServicePort.add(setEnabled, gridbagconstraints);
            setLanguageTFTPServerIP.setEditable(false);
            setLanguageTFTPServerIP.setFont(font);
            setLanguageTFTPServerIP.setText("Certificate Passphrase");
            setLanguageTFTPServerIP.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            setLanguageTFTPServerIP.setPreferredSize(new Dimension(176, 19));
            setLanguageTFTPServerIP.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            setLanguageTFTPServerIP.setMinimumSize(new Dimension(176, 19));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 10;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 74;
            gridbagconstraints.insets = new Insets(8, 60, 0, 215);
            setAlarmServicePort.add(setLanguageTFTPServerIP, gridbagconstraints);
            setFileNameBase.setPreferredSize(new Dimension(16, 19));
            setFileNameBase.setFont(font);
            setFileNameBase.setBorder(new LineBorder(Color.@black));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 10;
            gridbagconstraints.ipadx = 104;
            gridbagconstraints.insets = new Insets(8, 50, 0, 85);
            setAlarmServicePort.add(setFileNameBase, gridbagconstraints);
            setBackground.setEditable(false);
            setBackground.setFont(font);
            setBackground.setText("Certificate  Update Status");
            setBackground.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            setBackground.setPreferredSize(new Dimension(176, 19));
            setBackground.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            setBackground.setMinimumSize(new Dimension(176, 19));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 13;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 74;
            gridbagconstraints.insets = new Insets(8, 60, 0, 215);
            setAlarmServicePort.add(setBackground, gridbagconstraints);
            setAutoscrolls = false;
            setBorder.setPreferredSize(new Dimension(16, 19));
            // The status field is read-only and starts at "Not Updated". The user cannot type into
            // it, so any change to it has to be made in code.
            setBorder.setEditable(false);
            setBorder.setFont(font);
            setBorder.setText("Not Updated");
            setBorder.setBorder(new LineBorder(Color.@black));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 13;
            gridbagconstraints.ipadx = 104;
            gridbagconstraints.insets = new Insets(8, 50, 0, 85);
            setAlarmServicePort.add(setBorder, gridbagconstraints);
            setFileNameExtension.setFont(font);
            setFileNameExtension.setText("Delete Certificate");
            setFileNameExtension.setPreferredSize(new Dimension(50, 19));
            setFileNameExtension.setBorder(new LineBorder(Color.@black));
            setFileNameExtension.setMinimumSize(new Dimension(25, 19));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 14;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 74;
            gridbagconstraints.insets = new Insets(15, 15, 0, 305);
            // The certificate buttons respond to both mouse and key listeners. A mouse listener
            // does not fire when a button is triggered from the keyboard, so the key listener
            // handles that case.
            setFileNameExtension.addMouseListener(new cr(this));
            setFileNameExtension.addKeyListener(new cs(this));
            setAlarmServicePort.add(setFileNameExtension, gridbagconstraints);
            setFont.setPreferredSize(new Dimension(16, 19));
			setFont.setFont(font);
            setFont.setText("Update Certificate");
            setFont.setBorder(new LineBorder(Color.@black));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 14;
            gridbagconstraints.ipadx = 104;
            gridbagconstraints.insets = new Insets(15, 50, 0, 85);
            setFont.addMouseListener(new cu(this));
            setFont.addKeyListener(new cv(this));
            setAlarmServicePort.add(setFont, gridbagconstraints);
            setAlignmentX.setFont(font);
            setAlignmentX.setText("Enable Secure Connection");
            dgk.setPreferredSize(new Dimension(190, 25));
            dgk.setMaximumSize(new Dimension(190, 25));
            dgk.setMinimumSize(new Dimension(190, 25));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 11;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 100;
            gridbagconstraints.insets = new Insets(8, 50, 0, 215);
            setAlarmServicePort.add(setAlignmentX, gridbagconstraints);
            setAlignmentY.setFont(font);
            setAlignmentY.setText("FIPS Compliant");
            setAlignmentY.setPreferredSize(new Dimension(190, 25));
            setAlignmentY.setMaximumSize(new Dimension(190, 25));
            setAlignmentY.setMinimumSize(new Dimension(190, 25));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 12;
            gridbagconstraints.gridwidth = 2;
            // Anchoring to WEST keeps the FIPS checkbox at the left edge of its two-column cell,
            // because no padding is set to position it.
            gridbagconstraints.anchor = GridBagConstraints.WEST;
            gridbagconstraints.insets = new Insets(8, 60, 0, 0);
            setAlarmServicePort.add(setAlignmentY, gridbagconstraints);
            setMinimumSize.setFont(font);
            setMinimumSize.setText("Enable Security Tracing");
            setMinimumSize.setPreferredSize(new Dimension(225, 25));
            setMinimumSize.setMaximumSize(new Dimension(225, 25));
            setMinimumSize.setMinimumSize(new Dimension(225, 25));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 0;
            gridbagconstraints.ipadx = 25;
            gridbagconstraints.insets = new Insets(8, 50, 0, 0);
            // The security tracing checkbox is in row 0. The trace level combo box beside the
            // "Select Trace Level" caption is in row 1.
            setAlarmServicePort.add(setMinimumSize, gridbagconstraints);
            setLayout.setEditable(false);
            setLayout.setFont(font);
            setLayout.setText("Select Trace Level");
            setLayout.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            setLayout.setPreferredSize(new Dimension(176, 19));
            setLayout.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            setLayout.setMinimumSize(new Dimension(176, 19));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 1;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 74;
            gridbagconstraints.insets = new Insets(8, 60, 0, 215);
            setAlarmServicePort.add(setLayout, gridbagconstraints);
            setMaximumSize.setFont(font);
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 1;
            gridbagconstraints.ipadx = 40;
            gridbagconstraints.insets = new Insets(8, 50, 0, 85);
            setAlarmServicePort.add(setMaximumSize, gridbagconstraints);
            gridy.addTab("Security", setAlarmServicePort);
            // dhd is the "Language" tab. It holds a caption, the language combo box, an address
            // row and the locale button, all anchored to LINE_START.
            dhd.setLayout(new GridBagLayout());
            dhd.addComponentListener(new cx(this));
            // Two item listeners are registered on the language combo box, and both are notified
            // of every change. A JComboBox selection change fires two events: DESELECTED for the
            // old item and SELECTED for the new one. A listener that should act once per change
            // has to check the state of the event.
            dgq.addItemListener(new cy(this));
            dgq.addItemListener(new cz(this));
            dgx.setText("Select Language");
            dgx.setForeground(Color.@black);
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 0;
            gridbagconstraints.anchor = GridBagConstraints.LINE_START;
            gridbagconstraints.insets = new Insets(50, 60, 0, 0);
            dhd.add(dgx, gridbagconstraints);
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 1;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 255;
            gridbagconstraints.anchor = GridBagConstraints.LINE_START;
            gridbagconstraints.insets = new Insets(5, 60, 12, 12);
            dhd.add(dgq, gridbagconstraints);
            setProviderRetryInterval.setEditable(false);
            setProviderRetryInterval.setFont(font);
            setProviderRetryInterval.setText("TFTP Server IP-Address");
            setProviderRetryInterval.setHorizontalAlignment(SwingConstants.__Fields.LEFT);
            setProviderRetryInterval.setPreferredSize(new Dimension(80, 19));
            setProviderRetryInterval.setBorder(new EmptyBorder(new Insets(1, 1, 1, 1)));
            setProviderRetryInterval.setMinimumSize(new Dimension(80, 19));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 9;
            gridbagconstraints.gridwidth = 2;
            gridbagconstraints.ipadx = 74;
            gridbagconstraints.anchor = GridBagConstraints.LINE_START;
            // The 150-pixel top inset leaves a large gap between the combo box and the address
            // row.
            gridbagconstraints.insets = new Insets(150, 60, 0, 215);
            dhd.add(setProviderRetryInterval, gridbagconstraints);
            setProviderOpenRequestTimeout.setPreferredSize(new Dimension(16, 19));
            setProviderOpenRequestTimeout.setFont(font);
            setProviderOpenRequestTimeout.setBorder(new LineBorder(Color.@black));
            // The address input has a focus listener, so its handling runs when the field loses or
            // gains focus rather than on Enter.
            setProviderOpenRequestTimeout.addFocusListener(new dy(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 9;
            gridbagconstraints.ipadx = 104;
            // The left inset is 120 here, against 50 for the matching inputs in the Security tab,
            // because this tab's caption column is set up differently.
            gridbagconstraints.insets = new Insets(150, 120, 0, 85);
            dhd.add(setProviderOpenRequestTimeout, gridbagconstraints);
            setQueueSizeThreshold.setFont(font);
            setQueueSizeThreshold.setText("UpdateLocale");
            setQueueSizeThreshold.setPreferredSize(new Dimension(150, 25));
            // As with the other buttons, the mouse and key listeners together cover both pointer
            // and keyboard activation.
            setQueueSizeThreshold.addMouseListener(new da(this));
            setQueueSizeThreshold.addKeyListener(new db(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 10;
            gridbagconstraints.ipady = 4;
            gridbagconstraints.anchor = GridBagConstraints.LINE_START;
            gridbagconstraints.insets = new Insets(50, 60, 16, 0);
            dhd.add(setQueueSizeThreshold, gridbagconstraints);
            // The trailing spaces in the title widen this tab's heading.
            gridy.addTab("Language      ", dhd);
            // The Language tab can be opened pre-selected only after it has been added.
            // setSelectedComponent throws IllegalArgumentException for a component the tabbed pane
            // does not contain, so this check must stay after the addTab call.
            if (dfu)
            {
                gridy.setSelectedComponent(dhd);
            }
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 0;
            // The tabbed pane spans five columns, above all four buttons in row 1 of the outer
            // panel.
            gridbagconstraints.gridwidth = 5;
            gridbagconstraints.ipadx = 40;
            // A negative ipady of 80 reduces the tabbed pane's height below its minimum, making
            // room for the button row under it.
            gridbagconstraints.ipady = -80;
            gridbagconstraints.insets = new Insets(12, 14, 0, 27);
            dgy.add(gridy, gridbagconstraints);
            // The Add and Remove buttons are on the outer panel, outside any tab, so they remain
            // visible on every tab.
            dfy.setText("Add");
            dfy.addMouseListener(new dc(this));
            dfy.addKeyListener(new dd(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 1;
            gridbagconstraints.ipady = 3;
            gridbagconstraints.insets = new Insets(18, 80, 16, 0);
            dgy.add(dfy, gridbagconstraints);
            dfx.setText("Remove");
            dfx.addMouseListener(new de(this));
            dfx.addKeyListener(new df(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 1;
            gridbagconstraints.gridy = 1;
            gridbagconstraints.ipady = 3;
            gridbagconstraints.insets = new Insets(18, 23, 16, 0);
            dgy.add(dfx, gridbagconstraints);
            dfw.setText("OK");
            dfw.addMouseListener(new dg(this));
            dfw.addKeyListener(new dj(this));
            // OK and Cancel have an action listener in addition to their mouse and key listeners.
            // A single click can reach both a mouse listener and the action listener.
            dfw.addActionListener(new dk(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 2;
            gridbagconstraints.gridy = 1;
            gridbagconstraints.ipady = 3;
            gridbagconstraints.insets = new Insets(18, 29, 16, 0);
            dgy.add(dfw, gridbagconstraints);
            dfv.setText("Cancel");
            dfv.addMouseListener(new dl(this));
            dfv.addKeyListener(new dm(this));
            dfv.addActionListener(new dn(this));
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 3;
            gridbagconstraints.gridy = 1;
            gridbagconstraints.ipady = 3;
            gridbagconstraints.insets = new Insets(18, 29, 16, 0);
            dgy.add(dfv, gridbagconstraints);
            gridbagconstraints = new GridBagConstraints();
            gridbagconstraints.gridx = 0;
            gridbagconstraints.gridy = 0;
            // Negative padding of -29 by -94 shrinks the outer panel below its minimum size when
            // it is placed in the content pane. This offsets the large preferred sizes set on it
            // earlier.
            gridbagconstraints.ipadx = -29;
            gridbagconstraints.ipady = -94;
            getContentPane().add(dgy, gridbagconstraints);
            // pack() sizes the frame from the preferred sizes of everything added above, so it
            // must be the last step. A component added after this call is not counted until the
            // window is laid out again.
            pack();
		}
	}
}
