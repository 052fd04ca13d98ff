using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.awt.@event;

namespace com.calranex.services.jtprefs
{
	/// <summary>
	/// The window is closing: ends the process with status 0 without saving.
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class FrameWindowListener : java.lang.Object, WindowListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal FrameWindowListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void windowClosing(WindowEvent e)
		{
			jtprefsFrame.I(frame, e);
		}

		public void windowOpened(WindowEvent e) { }
		public void windowClosed(WindowEvent e) { }
		public void windowIconified(WindowEvent e) { }
		public void windowDeiconified(WindowEvent e) { }
		public void windowActivated(WindowEvent e) { }
		public void windowDeactivated(WindowEvent e) { }
	}

	/// <summary>
	/// The CallManagers tab is shown: enables Add and Remove.
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class ServersTabComponentListener : java.lang.Object, ComponentListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ServersTabComponentListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void componentShown(ComponentEvent e)
		{
			jtprefsFrame.C(frame, e);
		}

		public void componentResized(ComponentEvent e) { }
		public void componentMoved(ComponentEvent e) { }
		public void componentHidden(ComponentEvent e) { }
	}

	/// <summary>
	/// A click on the CallManager list field textField1 (row 0) selects that row.
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class ServerRow0MouseListener : java.lang.Object, MouseListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ServerRow0MouseListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void mouseClicked(MouseEvent e)
		{
			jtprefsFrame.I(frame, e);
		}

		public void mousePressed(MouseEvent e) { }
		public void mouseReleased(MouseEvent e) { }
		public void mouseEntered(MouseEvent e) { }
		public void mouseExited(MouseEvent e) { }
	}

	/// <summary>
	/// A click on the CallManager list field textField3 (row 1) selects that row.
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class ServerRow1MouseListener : java.lang.Object, MouseListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ServerRow1MouseListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void mouseClicked(MouseEvent e)
		{
			jtprefsFrame.I(frame, e);
		}

		public void mousePressed(MouseEvent e) { }
		public void mouseReleased(MouseEvent e) { }
		public void mouseEntered(MouseEvent e) { }
		public void mouseExited(MouseEvent e) { }
	}

	/// <summary>
	/// A click on the CallManager list field textField2 (row 9) selects that row.
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class ServerRow9MouseListener : java.lang.Object, MouseListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ServerRow9MouseListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void mouseClicked(MouseEvent e)
		{
			jtprefsFrame.I(frame, e);
		}

		public void mousePressed(MouseEvent e) { }
		public void mouseReleased(MouseEvent e) { }
		public void mouseEntered(MouseEvent e) { }
		public void mouseExited(MouseEvent e) { }
	}

	/// <summary>
	/// A click on the CallManager list field textField10 (row 8) selects that row.
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class ServerRow8MouseListener : java.lang.Object, MouseListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ServerRow8MouseListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void mouseClicked(MouseEvent e)
		{
			jtprefsFrame.I(frame, e);
		}

		public void mousePressed(MouseEvent e) { }
		public void mouseReleased(MouseEvent e) { }
		public void mouseEntered(MouseEvent e) { }
		public void mouseExited(MouseEvent e) { }
	}

	/// <summary>
	/// A click on the CallManager list field textField9 (row 7) selects that row.
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class ServerRow7MouseListener : java.lang.Object, MouseListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ServerRow7MouseListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void mouseClicked(MouseEvent e)
		{
			jtprefsFrame.I(frame, e);
		}

		public void mousePressed(MouseEvent e) { }
		public void mouseReleased(MouseEvent e) { }
		public void mouseEntered(MouseEvent e) { }
		public void mouseExited(MouseEvent e) { }
	}

	/// <summary>
	/// A click on the CallManager list field textField8 (row 6) selects that row.
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class ServerRow6MouseListener : java.lang.Object, MouseListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ServerRow6MouseListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void mouseClicked(MouseEvent e)
		{
			jtprefsFrame.I(frame, e);
		}

		public void mousePressed(MouseEvent e) { }
		public void mouseReleased(MouseEvent e) { }
		public void mouseEntered(MouseEvent e) { }
		public void mouseExited(MouseEvent e) { }
	}

	/// <summary>
	/// A click on the CallManager list field textField7 (row 5) selects that row.
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class ServerRow5MouseListener : java.lang.Object, MouseListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ServerRow5MouseListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void mouseClicked(MouseEvent e)
		{
			jtprefsFrame.I(frame, e);
		}

		public void mousePressed(MouseEvent e) { }
		public void mouseReleased(MouseEvent e) { }
		public void mouseEntered(MouseEvent e) { }
		public void mouseExited(MouseEvent e) { }
	}

	/// <summary>
	/// A click on the CallManager list field textField6 (row 4) selects that row.
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class ServerRow4MouseListener : java.lang.Object, MouseListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ServerRow4MouseListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void mouseClicked(MouseEvent e)
		{
			jtprefsFrame.I(frame, e);
		}

		public void mousePressed(MouseEvent e) { }
		public void mouseReleased(MouseEvent e) { }
		public void mouseEntered(MouseEvent e) { }
		public void mouseExited(MouseEvent e) { }
	}

	/// <summary>
	/// A click on the CallManager list field textField5 (row 3) selects that row.
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class ServerRow3MouseListener : java.lang.Object, MouseListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ServerRow3MouseListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void mouseClicked(MouseEvent e)
		{
			jtprefsFrame.I(frame, e);
		}

		public void mousePressed(MouseEvent e) { }
		public void mouseReleased(MouseEvent e) { }
		public void mouseEntered(MouseEvent e) { }
		public void mouseExited(MouseEvent e) { }
	}

	/// <summary>
	/// A click on the CallManager list field textField4 (row 2) selects that row.
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class ServerRow2MouseListener : java.lang.Object, MouseListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ServerRow2MouseListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void mouseClicked(MouseEvent e)
		{
			jtprefsFrame.I(frame, e);
		}

		public void mousePressed(MouseEvent e) { }
		public void mouseReleased(MouseEvent e) { }
		public void mouseEntered(MouseEvent e) { }
		public void mouseExited(MouseEvent e) { }
	}

	/// <summary>
	/// The JTAPI Tracing tab is shown: disables Add and Remove.
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class TracingTabComponentListener : java.lang.Object, ComponentListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TracingTabComponentListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void componentShown(ComponentEvent e)
		{
			jtprefsFrame.I(frame, e);
		}

		public void componentResized(ComponentEvent e) { }
		public void componentMoved(ComponentEvent e) { }
		public void componentHidden(ComponentEvent e) { }
	}

	/// <summary>
	/// The Advanced tab is shown: disables Add and Remove.
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class AdvancedTabComponentListener : java.lang.Object, ComponentListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal AdvancedTabComponentListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void componentShown(ComponentEvent e)
		{
			jtprefsFrame.B(frame, e);
		}

		public void componentResized(ComponentEvent e) { }
		public void componentMoved(ComponentEvent e) { }
		public void componentHidden(ComponentEvent e) { }
	}

	/// <summary>
	/// Enable Periodic Wakeup (checkBox1) toggled: enables or disables its interval fields.
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class PeriodicWakeupCheckBoxItemListener : java.lang.Object, ItemListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal PeriodicWakeupCheckBoxItemListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void itemStateChanged(ItemEvent e)
		{
			jtprefsFrame.B(frame, e);
		}
	}

	/// <summary>
	/// Enter in the Route Select Timeout field (textField48): its handler does nothing.
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class RouteSelectTimeoutFieldActionListener : java.lang.Object, ActionListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal RouteSelectTimeoutFieldActionListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void actionPerformed(ActionEvent e)
		{
			jtprefsFrame.C(frame, e);
		}
	}

	/// <summary>
	/// Enable Queue Stats (checkBox2) toggled: enables or disables its threshold fields.
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class QueueStatsCheckBoxItemListener : java.lang.Object, ItemListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal QueueStatsCheckBoxItemListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void itemStateChanged(ItemEvent e)
		{
			jtprefsFrame.D(frame, e);
		}
	}

	/// <summary>
	/// The Security tab is shown: disables Add and Remove.
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class SecurityTabComponentListener : java.lang.Object, ComponentListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal SecurityTabComponentListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void componentShown(ComponentEvent e)
		{
			jtprefsFrame.D(frame, e);
		}

		public void componentResized(ComponentEvent e) { }
		public void componentMoved(ComponentEvent e) { }
		public void componentHidden(ComponentEvent e) { }
	}

	/// <summary>
	/// Delete Certificate (button5) clicked.
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class DeleteCertificateButtonMouseListener : java.lang.Object, MouseListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal DeleteCertificateButtonMouseListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void mouseClicked(MouseEvent e)
		{
			jtprefsFrame.Z(frame, e);
		}

		public void mousePressed(MouseEvent e) { }
		public void mouseReleased(MouseEvent e) { }
		public void mouseEntered(MouseEvent e) { }
		public void mouseExited(MouseEvent e) { }
	}

	/// <summary>
	/// Enter or Space on Delete Certificate (button5).
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class DeleteCertificateButtonKeyListener : java.lang.Object, KeyListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal DeleteCertificateButtonKeyListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void keyPressed(KeyEvent e)
		{
			jtprefsFrame.I(frame, e);
		}

		public void keyTyped(KeyEvent e) { }
		public void keyReleased(KeyEvent e) { }
	}

	/// <summary>
	/// Update Certificate (button6) clicked.
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class UpdateCertificateButtonMouseListener : java.lang.Object, MouseListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal UpdateCertificateButtonMouseListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void mouseClicked(MouseEvent e)
		{
			jtprefsFrame.C(frame, e);
		}

		public void mousePressed(MouseEvent e) { }
		public void mouseReleased(MouseEvent e) { }
		public void mouseEntered(MouseEvent e) { }
		public void mouseExited(MouseEvent e) { }
	}

	/// <summary>
	/// Enter or Space on Update Certificate (button6).
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class UpdateCertificateButtonKeyListener : java.lang.Object, KeyListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal UpdateCertificateButtonKeyListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void keyPressed(KeyEvent e)
		{
			jtprefsFrame.Z(frame, e);
		}

		public void keyTyped(KeyEvent e) { }
		public void keyReleased(KeyEvent e) { }
	}

	/// <summary>
	/// The Log Destination tab is shown: disables Add and Remove.
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class LogDestinationTabComponentListener : java.lang.Object, ComponentListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal LogDestinationTabComponentListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void componentShown(ComponentEvent e)
		{
			jtprefsFrame.Z(frame, e);
		}

		public void componentResized(ComponentEvent e) { }
		public void componentMoved(ComponentEvent e) { }
		public void componentHidden(ComponentEvent e) { }
	}

	/// <summary>
	/// The Language tab is shown: disables Add and Remove.
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class LanguageTabComponentListener : java.lang.Object, ComponentListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal LanguageTabComponentListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void componentShown(ComponentEvent e)
		{
			jtprefsFrame.F(frame, e);
		}

		public void componentResized(ComponentEvent e) { }
		public void componentMoved(ComponentEvent e) { }
		public void componentHidden(ComponentEvent e) { }
	}

	/// <summary>
	/// Language combo box (comboBox1) changed: switches the window to the selected language.
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class LanguageComboBoxItemListener : java.lang.Object, ItemListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal LanguageComboBoxItemListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void itemStateChanged(ItemEvent e)
		{
			jtprefsFrame.F(frame, e);
		}
	}

	/// <summary>
	/// Second listener on the language combo box (comboBox1). It has no dispatcher of its own, so it
	/// uses the language one too; the switch does nothing when the language is already current.
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class LanguageComboBoxExtraItemListener : java.lang.Object, ItemListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal LanguageComboBoxExtraItemListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void itemStateChanged(ItemEvent e)
		{
			jtprefsFrame.F(frame, e);
		}
	}

	/// <summary>
	/// UpdateLocale (button7) clicked: downloads and extracts the locale files.
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class UpdateLocaleButtonMouseListener : java.lang.Object, MouseListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal UpdateLocaleButtonMouseListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void mouseClicked(MouseEvent e)
		{
			jtprefsFrame.B(frame, e);
		}

		public void mousePressed(MouseEvent e) { }
		public void mouseReleased(MouseEvent e) { }
		public void mouseEntered(MouseEvent e) { }
		public void mouseExited(MouseEvent e) { }
	}

	/// <summary>
	/// Enter or Space on UpdateLocale (button7).
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class UpdateLocaleButtonKeyListener : java.lang.Object, KeyListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal UpdateLocaleButtonKeyListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void keyPressed(KeyEvent e)
		{
			jtprefsFrame.C(frame, e);
		}

		public void keyTyped(KeyEvent e) { }
		public void keyReleased(KeyEvent e) { }
	}

	/// <summary>
	/// Add (button4) clicked: adds the typed address to the CallManager list.
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class AddButtonMouseListener : java.lang.Object, MouseListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal AddButtonMouseListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void mouseClicked(MouseEvent e)
		{
			jtprefsFrame.D(frame, e);
		}

		public void mousePressed(MouseEvent e) { }
		public void mouseReleased(MouseEvent e) { }
		public void mouseEntered(MouseEvent e) { }
		public void mouseExited(MouseEvent e) { }
	}

	/// <summary>
	/// Enter or Space on Add (button4).
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class AddButtonKeyListener : java.lang.Object, KeyListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal AddButtonKeyListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void keyPressed(KeyEvent e)
		{
			jtprefsFrame.B(frame, e);
		}

		public void keyTyped(KeyEvent e) { }
		public void keyReleased(KeyEvent e) { }
	}

	/// <summary>
	/// Remove (button3) clicked: removes the selected CallManager row.
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class RemoveButtonMouseListener : java.lang.Object, MouseListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal RemoveButtonMouseListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void mouseClicked(MouseEvent e)
		{
			jtprefsFrame.F(frame, e);
		}

		public void mousePressed(MouseEvent e) { }
		public void mouseReleased(MouseEvent e) { }
		public void mouseEntered(MouseEvent e) { }
		public void mouseExited(MouseEvent e) { }
	}

	/// <summary>
	/// Enter or Space on Remove (button3).
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class RemoveButtonKeyListener : java.lang.Object, KeyListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal RemoveButtonKeyListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void keyPressed(KeyEvent e)
		{
			jtprefsFrame.D(frame, e);
		}

		public void keyTyped(KeyEvent e) { }
		public void keyReleased(KeyEvent e) { }
	}

	/// <summary>
	/// OK (button2) clicked: saves every setting, notifies JTAPI and exits.
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class OkButtonMouseListener : java.lang.Object, MouseListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal OkButtonMouseListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void mouseClicked(MouseEvent e)
		{
			jtprefsFrame.J(frame, e);
		}

		public void mousePressed(MouseEvent e) { }
		public void mouseReleased(MouseEvent e) { }
		public void mouseEntered(MouseEvent e) { }
		public void mouseExited(MouseEvent e) { }
	}

	/// <summary>
	/// Enable Alarm Service (checkBox3) toggled: greys or enables the alarm group.
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class AlarmServiceCheckBoxItemListener : java.lang.Object, ItemListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal AlarmServiceCheckBoxItemListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void itemStateChanged(ItemEvent e)
		{
			jtprefsFrame.I(frame, e);
		}
	}

	/// <summary>
	/// Enter or Space on OK (button2).
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class OkButtonKeyListener : java.lang.Object, KeyListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal OkButtonKeyListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void keyPressed(KeyEvent e)
		{
			jtprefsFrame.F(frame, e);
		}

		public void keyTyped(KeyEvent e) { }
		public void keyReleased(KeyEvent e) { }
	}

	/// <summary>
	/// OK (button2) action: its handler does nothing; the mouse and key listeners do the work.
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class OkButtonActionListener : java.lang.Object, ActionListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal OkButtonActionListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void actionPerformed(ActionEvent e)
		{
			jtprefsFrame.B(frame, e);
		}
	}

	/// <summary>
	/// Cancel (button1) clicked: exits without saving.
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class CancelButtonMouseListener : java.lang.Object, MouseListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal CancelButtonMouseListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void mouseClicked(MouseEvent e)
		{
			jtprefsFrame.S(frame, e);
		}

		public void mousePressed(MouseEvent e) { }
		public void mouseReleased(MouseEvent e) { }
		public void mouseEntered(MouseEvent e) { }
		public void mouseExited(MouseEvent e) { }
	}

	/// <summary>
	/// Enter or Space on Cancel (button1).
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class CancelButtonKeyListener : java.lang.Object, KeyListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal CancelButtonKeyListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void keyPressed(KeyEvent e)
		{
			jtprefsFrame.J(frame, e);
		}

		public void keyTyped(KeyEvent e) { }
		public void keyReleased(KeyEvent e) { }
	}

	/// <summary>
	/// Cancel (button1) action: its handler does nothing; the mouse and key listeners do the work.
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class CancelButtonActionListener : java.lang.Object, ActionListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal CancelButtonActionListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void actionPerformed(ActionEvent e)
		{
			jtprefsFrame.D(frame, e);
		}
	}

	/// <summary>
	/// The Debug trace-level box toggled: enables or disables the debug boxes.
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class DebugCheckBoxItemListener : java.lang.Object, ItemListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal DebugCheckBoxItemListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void itemStateChanged(ItemEvent e)
		{
			jtprefsFrame.J(frame, e);
		}
	}

	/// <summary>
	/// Same as DebugCheckBoxItemListener, registered on the Debug box rebuilt after a language switch.
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class RebuiltDebugCheckBoxItemListener : java.lang.Object, ItemListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal RebuiltDebugCheckBoxItemListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void itemStateChanged(ItemEvent e)
		{
			jtprefsFrame.J(frame, e);
		}
	}

	/// <summary>
	/// Use Syslog (checkBox4) toggled: greys or enables the syslog group.
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class SyslogCheckBoxItemListener : java.lang.Object, ItemListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal SyslogCheckBoxItemListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void itemStateChanged(ItemEvent e)
		{
			jtprefsFrame.Z(frame, e);
		}
	}

	/// <summary>
	/// Use Rotating Log Files (checkBox5) toggled: greys or enables the log file group.
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class RotatingLogFilesCheckBoxItemListener : java.lang.Object, ItemListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal RotatingLogFilesCheckBoxItemListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void itemStateChanged(ItemEvent e)
		{
			jtprefsFrame.C(frame, e);
		}
	}

	/// <summary>
	/// Maximum Number Of Log Files field (textField38): the first focus gain after a loss shows the
	/// KEY_MSG_BODY warning once; losing focus re-arms it.
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class MaxLogFilesFieldFocusListener : java.lang.Object, FocusListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal MaxLogFilesFieldFocusListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void focusGained(FocusEvent e)
		{
			jtprefsFrame.I(frame, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void focusLost(FocusEvent e)
		{
			jtprefsFrame.I(frame, true);
		}
	}

	/// <summary>
	/// Enter in the Maximum Log File Size field (textField39): its handler does nothing.
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class MaxLogFileSizeFieldActionListener : java.lang.Object, ActionListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal MaxLogFileSizeFieldActionListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void actionPerformed(ActionEvent e)
		{
			jtprefsFrame.I(frame, e);
		}
	}

	/// <summary>
	/// Action on the read-only Host Port caption (textField18): its handler does nothing.
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class HostPortCaptionActionListener : java.lang.Object, ActionListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal HostPortCaptionActionListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void actionPerformed(ActionEvent e)
		{
			jtprefsFrame.Z(frame, e);
		}
	}

	/// <summary>
	/// Instance ID field: when it loses focus, the Security tab is refilled from the stored record of
	/// the user and instance now typed (or reset to defaults if there is none).
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class InstanceIdFieldFocusListener : java.lang.Object, FocusListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal InstanceIdFieldFocusListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void focusLost(FocusEvent e)
		{
			jtprefsFrame.I(frame, jtprefsFrame.I(frame).getText(), jtprefsFrame.Z(frame).getText());
		}

		public void focusGained(FocusEvent e) { }
	}

	/// <summary>
	/// Language-tab TFTP Server IP-Address field (textField62): when it loses focus, the address is
	/// stored in the JTAPI properties, where UpdateLocale reads it.
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class LanguageTFTPServerFieldFocusListener : java.lang.Object, FocusListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal LanguageTFTPServerFieldFocusListener(jtprefsFrame frame)
		{
			this.frame = frame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void focusLost(FocusEvent e)
		{
			string address = jtprefsFrame.C(frame).getText();
			jtprefsFrame.B(frame).setLanguageTFTPServerIP(address);
		}

		public void focusGained(FocusEvent e) { }
	}
}
