using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.awt.@event;

namespace com.calranex.services.jtprefs
{
	/// <summary>
	/// The window is closing: ends the process with status 0 without saving.
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class bu : java.lang.Object, WindowListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bu(jtprefsFrame frame)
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
	internal sealed class bv : java.lang.Object, ComponentListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bv(jtprefsFrame frame)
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
	internal sealed class bw : java.lang.Object, MouseListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bw(jtprefsFrame frame)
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
	internal sealed class bx : java.lang.Object, MouseListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bx(jtprefsFrame frame)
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
	internal sealed class bz : java.lang.Object, MouseListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bz(jtprefsFrame frame)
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
	internal sealed class cb : java.lang.Object, MouseListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal cb(jtprefsFrame frame)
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
	internal sealed class cd : java.lang.Object, MouseListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal cd(jtprefsFrame frame)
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
	internal sealed class ce : java.lang.Object, MouseListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ce(jtprefsFrame frame)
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
	internal sealed class cf : java.lang.Object, MouseListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal cf(jtprefsFrame frame)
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
	internal sealed class cg : java.lang.Object, MouseListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal cg(jtprefsFrame frame)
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
	internal sealed class ch : java.lang.Object, MouseListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ch(jtprefsFrame frame)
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
	internal sealed class ck : java.lang.Object, MouseListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ck(jtprefsFrame frame)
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
	internal sealed class cj : java.lang.Object, ComponentListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal cj(jtprefsFrame frame)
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
	internal sealed class cl : java.lang.Object, ComponentListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal cl(jtprefsFrame frame)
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
	internal sealed class cm : java.lang.Object, ItemListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal cm(jtprefsFrame frame)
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
	internal sealed class cn : java.lang.Object, ActionListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal cn(jtprefsFrame frame)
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
	internal sealed class cp : java.lang.Object, ItemListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal cp(jtprefsFrame frame)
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
	internal sealed class cq : java.lang.Object, ComponentListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal cq(jtprefsFrame frame)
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
	internal sealed class cr : java.lang.Object, MouseListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal cr(jtprefsFrame frame)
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
	internal sealed class cs : java.lang.Object, KeyListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal cs(jtprefsFrame frame)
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
	internal sealed class cu : java.lang.Object, MouseListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal cu(jtprefsFrame frame)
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
	internal sealed class cv : java.lang.Object, KeyListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal cv(jtprefsFrame frame)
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
	internal sealed class cw : java.lang.Object, ComponentListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal cw(jtprefsFrame frame)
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
	internal sealed class cx : java.lang.Object, ComponentListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal cx(jtprefsFrame frame)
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
	internal sealed class cy : java.lang.Object, ItemListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal cy(jtprefsFrame frame)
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
	internal sealed class cz : java.lang.Object, ItemListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal cz(jtprefsFrame frame)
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
	internal sealed class da : java.lang.Object, MouseListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal da(jtprefsFrame frame)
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
	internal sealed class db : java.lang.Object, KeyListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal db(jtprefsFrame frame)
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
	internal sealed class dc : java.lang.Object, MouseListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal dc(jtprefsFrame frame)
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
	internal sealed class dd : java.lang.Object, KeyListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal dd(jtprefsFrame frame)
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
	internal sealed class de : java.lang.Object, MouseListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal de(jtprefsFrame frame)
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
	internal sealed class df : java.lang.Object, KeyListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal df(jtprefsFrame frame)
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
	internal sealed class dg : java.lang.Object, MouseListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal dg(jtprefsFrame frame)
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
	internal sealed class dh : java.lang.Object, ItemListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal dh(jtprefsFrame frame)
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
	internal sealed class dj : java.lang.Object, KeyListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal dj(jtprefsFrame frame)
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
	internal sealed class dk : java.lang.Object, ActionListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal dk(jtprefsFrame frame)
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
	internal sealed class dl : java.lang.Object, MouseListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal dl(jtprefsFrame frame)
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
	internal sealed class dm : java.lang.Object, KeyListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal dm(jtprefsFrame frame)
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
	internal sealed class dn : java.lang.Object, ActionListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal dn(jtprefsFrame frame)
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
	internal sealed class dq : java.lang.Object, ItemListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal dq(jtprefsFrame frame)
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
	/// Same as dq, registered on the Debug box rebuilt after a language switch.
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class dr : java.lang.Object, ItemListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal dr(jtprefsFrame frame)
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
	internal sealed class ds : java.lang.Object, ItemListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ds(jtprefsFrame frame)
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
	internal sealed class dt : java.lang.Object, ItemListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal dt(jtprefsFrame frame)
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
	internal sealed class du : java.lang.Object, FocusListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal du(jtprefsFrame frame)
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
	internal sealed class dv : java.lang.Object, ActionListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal dv(jtprefsFrame frame)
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
	internal sealed class dw : java.lang.Object, ActionListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal dw(jtprefsFrame frame)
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
	internal sealed class dx : java.lang.Object, FocusListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal dx(jtprefsFrame frame)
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
	internal sealed class dy : java.lang.Object, FocusListener
	{
		[Modifiers(Modifiers.Final)]
		internal jtprefsFrame frame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal dy(jtprefsFrame frame)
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
