// Stand-in for javax.swing, javax.swing.border and javax.swing.text of the Java class library: the
// Swing components jtprefs builds (JFrame = Form, JPanel = Panel, JTabbedPane = TabControl, JLabel,
// JTextField, JCheckBox, JButton, JComboBox), borders drawn on their controls, and JOptionPane's
// message box, over Windows Forms. Preferred sizes follow Metal's metrics. Only what jtprefs calls.
using System.Collections.Generic;
using java.awt;
using java.awt.@event;
using javax.swing.border;
using SD = System.Drawing;
using WF = System.Windows.Forms;

namespace javax.swing
{
	public interface SwingConstants
	{
		[IKVM.Attributes.HideFromJava]
		public static class __Fields
		{
			public const int LEFT = 2;
			public const int RIGHT = 4;
		}
	}

	public interface WindowConstants
	{
		[IKVM.Attributes.HideFromJava]
		public static class __Fields
		{
			public const int DISPOSE_ON_CLOSE = 2;
		}
	}

	/// <summary>An image for a tab; none exist here, so only null is passed.</summary>
	public interface Icon { }

	/// <summary>Panels and labels, whose borders are painted over the control after it paints itself.</summary>
	internal sealed class PanelPeer : WF.Panel
	{
		public PanelPeer() { DoubleBuffered = true; ResizeRedraw = true; }
	}

	internal sealed class LabelPeer : WF.Label
	{
		public LabelPeer() { ResizeRedraw = true; UseMnemonic = false; TextAlign = SD.ContentAlignment.MiddleLeft; Font = java.awt.Font.bold12; }
	}

	/// <summary>A button that, with a border set by the code, paints itself flat inside that border, so its
	/// text shows even when the button is only as tall as the text (the system look needs more room).</summary>
	internal sealed class ButtonPeer : WF.Button
	{
		internal AbstractBorder border;
		private bool down;

		protected override void OnMouseDown(WF.MouseEventArgs e) { down = true; base.OnMouseDown(e); Invalidate(); }

		protected override void OnMouseUp(WF.MouseEventArgs e) { down = false; base.OnMouseUp(e); Invalidate(); }

		protected override void OnPaint(WF.PaintEventArgs e)
		{
			if (border == null) { base.OnPaint(e); return; }
			e.Graphics.Clear(down ? SD.SystemColors.ControlDark : BackColor);
			(border as LineBorder)?.paintRect(e.Graphics, ClientSize);
			// A text too wide is cut short with "...", as Swing does.
			string text = Text;
			if (java.awt.Font.measure(text, Font).Width > Width - 2)
			{
				while (text.Length > 0 && java.awt.Font.measure(text + "...", Font).Width > Width - 2) text = text.Substring(0, text.Length - 1);
				text += "...";
			}
			WF.TextRenderer.DrawText(e.Graphics, text, Font, ClientRectangle, Enabled ? ForeColor : SD.SystemColors.GrayText,
				WF.TextFormatFlags.HorizontalCenter | WF.TextFormatFlags.VerticalCenter | WF.TextFormatFlags.SingleLine | WF.TextFormatFlags.NoPadding);
			if (Focused) WF.ControlPaint.DrawFocusRectangle(e.Graphics, new SD.Rectangle(2, 2, Width - 4, Height - 4));
		}
	}

	public abstract class JComponent : Container
	{
		private static readonly WF.ToolTip tips = new WF.ToolTip();
		private Border border;

		internal JComponent(WF.Control peer) : base(peer)
		{
			if (peer is PanelPeer || peer is LabelPeer)
				peer.Paint += (s, e) => (border as AbstractBorder)?.paint(this, e.Graphics);
		}

		public void setBorder(Border b)
		{
			(border as AbstractBorder)?.owners.Remove(this);
			border = b;
			(b as AbstractBorder)?.owners.Add(this);
			borderChanged();
			peer.Invalidate();
		}

		public Border getBorder() => border;

		public void setToolTipText(string text) => tips.SetToolTip(peer, text);

		/// <summary>Alignment is read by BoxLayout only, and autoscrolling by mouse drags; neither exists here.</summary>
		public void setAlignmentX(float alignmentX) { }

		public void setAlignmentY(float alignmentY) { }

		public void setAutoscrolls(bool autoscrolls) { }

		internal override Insets getInsets() => (border as AbstractBorder)?.getInsets(this) ?? defaultInsets();

		/// <summary>The look-and-feel border's insets, used while no border is set.</summary>
		internal virtual Insets defaultInsets() => Insets.none;

		internal virtual void borderChanged() { }

		internal static SD.Size textSize(WF.Control c) => java.awt.Font.measure(c.Text, c.Font);

		/// <summary>The text of a label or button; a new text asks the parent to lay out again.</summary>
		internal void setPeerText(string text)
		{
			if (peer.Text == (text ?? "")) return;
			peer.Text = text;
			revalidate();
		}
	}

	public class JPanel : JComponent
	{
		public JPanel() : base(new PanelPeer()) { }

		/// <summary>Swing does not disable a panel's children with it; a disabled WinForms panel would.</summary>
		public override void setEnabled(bool b) { }
	}

	public class JLabel : JComponent
	{
		public JLabel() : base(new LabelPeer()) { }

		internal override bool transparent => true;

		public void setText(string text) => setPeerText(text);

		internal override void borderChanged()
		{
			Insets i = getInsets();
			peer.Padding = new WF.Padding(i.left, i.top, i.right, i.bottom);
		}

		internal override SD.Size computePreferredSize()
		{
			SD.Size t = textSize(peer);
			Insets i = getInsets();
			return new SD.Size(t.Width + i.left + i.right, t.Height + i.top + i.bottom);
		}
	}

	public class JTextField : text.JTextComponent
	{
		public JTextField() : base(new WF.TextBox { AutoSize = false, Font = java.awt.Font.plain12 }) { }

		/// <summary>The code asks only for LEFT, where a TextBox puts its text anyway.</summary>
		public void setHorizontalAlignment(int alignment) { }

		/// <summary>Fired by Enter in the field.</summary>
		public void addActionListener(ActionListener l)
		{
			if (l == null) return;
			box.PreviewKeyDown += (s, e) => { if (e.KeyCode == WF.Keys.Enter) e.IsInputKey = true; };
			box.KeyDown += (s, e) =>
			{
				if (e.KeyCode != WF.Keys.Enter) return;
				e.SuppressKeyPress = true;
				l.actionPerformed(new ActionEvent(this));
			};
		}

		// Metal's text field border is 2 pixels, plus a 1-pixel margin.
		internal override Insets defaultInsets() => new Insets(3, 3, 3, 3);

		internal override void borderChanged()
		{
			Border b = getBorder();
			box.BorderStyle = b == null ? WF.BorderStyle.Fixed3D : b is EmptyBorder ? WF.BorderStyle.None : WF.BorderStyle.FixedSingle;
		}

		internal override SD.Size computePreferredSize()
		{
			SD.Size t = textSize(box);
			Insets i = getInsets();
			// One more pixel across for the caret.
			return new SD.Size(t.Width + 1 + i.left + i.right, box.Font.Height + i.top + i.bottom);
		}

		/// <summary>Java's field can shrink to no text at all: the caret, the border and the full height.</summary>
		internal override SD.Size computeMinimumSize()
		{
			Insets i = getInsets();
			return new SD.Size(1 + i.left + i.right, box.Font.Height + i.top + i.bottom);
		}
	}

	public abstract class AbstractButton : JComponent
	{
		private List<ItemListener> itemListeners;
		private bool selected;

		internal AbstractButton(WF.ButtonBase button, string text) : base(button)
		{
			button.UseMnemonic = false;
			button.Font = java.awt.Font.bold12;
			button.Text = text ?? "";
		}

		public void setText(string text) => setPeerText(text);

		public virtual bool isSelected() => selected;

		public virtual void setSelected(bool b)
		{
			if (selected == b) return;
			selected = b;
			fireItemStateChanged();
		}

		public void addItemListener(ItemListener l)
		{
			if (l != null) (itemListeners ??= new List<ItemListener>()).Add(l);
		}

		/// <summary>Fired by the control's Click: mouse, Space, or Enter on a focused button.</summary>
		public void addActionListener(ActionListener l)
		{
			if (l != null) peer.Click += (s, e) => l.actionPerformed(new ActionEvent(this));
		}

		/// <summary>The code asks only for RIGHT, where a check box puts its text anyway.</summary>
		public void setHorizontalTextPosition(int textPosition) { }

		internal void fireItemStateChanged()
		{
			if (itemListeners == null) return;
			var e = new ItemEvent(this);
			foreach (ItemListener l in itemListeners.ToArray()) l.itemStateChanged(e);
		}
	}

	public class JButton : AbstractButton
	{
		private readonly ButtonPeer button;

		public JButton() : this(null) { }

		public JButton(string text) : base(new ButtonPeer(), text) { button = (ButtonPeer)peer; }

		// Metal: a 3-pixel button border around a (2, 14, 2, 14) margin. A border set by the code replaces both.
		internal override Insets defaultInsets() => new Insets(5, 17, 5, 17);

		internal override void borderChanged() => button.border = getBorder() as AbstractBorder;

		internal override SD.Size computePreferredSize()
		{
			SD.Size t = textSize(button);
			Insets i = getInsets();
			return new SD.Size(t.Width + i.left + i.right, button.Font.Height + i.top + i.bottom);
		}
	}

	public class JCheckBox : AbstractButton
	{
		private readonly WF.CheckBox box;

		public JCheckBox() : this(null) { }

		public JCheckBox(string text) : base(new WF.CheckBox(), text)
		{
			box = (WF.CheckBox)peer;
			box.CheckedChanged += (s, e) => fireItemStateChanged();
		}

		public override bool isSelected() => box.Checked;

		public override void setSelected(bool b) => box.Checked = b;

		// Metal: a 2-pixel border around a 2-pixel margin.
		internal override Insets defaultInsets() => new Insets(4, 4, 4, 4);

		internal override SD.Size computePreferredSize()
		{
			SD.Size t = textSize(box);
			Insets i = getInsets();
			// A 13-pixel box and a 4-pixel gap before the text.
			return new SD.Size(13 + (t.Width > 0 ? 4 + t.Width : 0) + i.left + i.right, System.Math.Max(13, box.Font.Height) + i.top + i.bottom);
		}
	}

	/// <summary>A non-editable combo box. Item events follow Java: DESELECTED for the old item, then SELECTED
	/// for the new one, whenever the selected item changes, by the user or by the calls below.</summary>
	public class JComboBox : JComponent
	{
		private readonly WF.ComboBox combo;
		private List<ItemListener> itemListeners;
		private object shown;
		private bool updating;

		public JComboBox() : base(new WF.ComboBox { DropDownStyle = WF.ComboBoxStyle.DropDownList, Font = java.awt.Font.bold12 })
		{
			combo = (WF.ComboBox)peer;
			combo.SelectedIndexChanged += (s, e) => { if (!updating) selectionChanged(); };
		}

		public void addItem(object item)
		{
			change(() =>
			{
				combo.Items.Add(item);
				// Java selects the first item added to an empty list.
				if (combo.Items.Count == 1 && combo.SelectedIndex < 0) combo.SelectedIndex = 0;
			});
		}

		public void insertItemAt(object item, int index) => change(() => combo.Items.Insert(index, item));

		public void removeAllItems() => change(() => combo.Items.Clear());

		public int getSelectedIndex() => combo.SelectedIndex;

		public void setSelectedIndex(int index)
		{
			if (index < -1 || index >= combo.Items.Count)
				throw new java.lang.IllegalArgumentException("setSelectedIndex: " + index + " out of bounds");
			change(() => combo.SelectedIndex = index);
		}

		public object getSelectedItem() => combo.SelectedItem;

		/// <summary>An item not in the list is ignored, as in a non-editable Java combo box.</summary>
		public void setSelectedItem(object item)
		{
			int index = item == null ? -1 : combo.Items.IndexOf(item);
			if (item != null && index < 0) return;
			change(() => combo.SelectedIndex = index);
		}

		public void addItemListener(ItemListener l)
		{
			if (l != null) (itemListeners ??= new List<ItemListener>()).Add(l);
		}

		private void change(System.Action action)
		{
			updating = true;
			try { action(); }
			finally { updating = false; }
			selectionChanged();
		}

		private void selectionChanged()
		{
			object now = combo.SelectedIndex < 0 ? null : combo.SelectedItem;
			if (ReferenceEquals(now, shown)) return;
			object old = shown;
			shown = now;
			if (itemListeners == null) return;
			foreach (ItemListener l in itemListeners.ToArray())
				if (old != null) l.itemStateChanged(new ItemEvent(this));
			foreach (ItemListener l in itemListeners.ToArray())
				if (now != null) l.itemStateChanged(new ItemEvent(this));
		}

		internal override Insets defaultInsets() => new Insets(3, 3, 3, 3);

		internal override SD.Size computePreferredSize()
		{
			int width = 0;
			foreach (object item in combo.Items) width = System.Math.Max(width, java.awt.Font.measure(java.lang.String.valueOf(item), combo.Font).Width);
			Insets i = getInsets();
			// The arrow button is about as wide as a line is high.
			return new SD.Size(width + combo.Font.Height + 8 + i.left + i.right, combo.Font.Height + 4 + i.top + i.bottom);
		}
	}

	/// <summary>A TabControl whose pages each hold one component, docked to fill the page. The shown
	/// component gets componentShown (and the one before it componentHidden) when the window is shown and
	/// whenever the selection changes after that.</summary>
	public class JTabbedPane : JComponent
	{
		private readonly WF.TabControl tabs;
		private int shownIndex = -1;
		private bool displayed;

		public JTabbedPane() : base(new WF.TabControl { ShowToolTips = true, Font = java.awt.Font.bold12 })
		{
			tabs = (WF.TabControl)peer;
			tabs.SelectedIndexChanged += (s, e) => selectionChanged();
		}

		public void addTab(string title, java.awt.Component component) => addTab(title, null, component, null);

		/// <summary>The icon is not shown (there are no images); the tip shows over the tab.</summary>
		public void addTab(string title, Icon icon, java.awt.Component component, string tip)
		{
			component.parent?.remove(component);
			var page = new WF.TabPage(title ?? "") { ToolTipText = tip ?? "" };
			component.parent = this;
			components.Add(component);
			component.peer.Dock = WF.DockStyle.Fill;
			page.Controls.Add(component.peer);
			tabs.TabPages.Add(page);
		}

		public void setTitleAt(int index, string title) => tabs.TabPages[index].Text = title ?? "";

		public void setSelectedComponent(java.awt.Component c)
		{
			int index = components.IndexOf(c);
			if (index < 0) throw new java.lang.IllegalArgumentException("component not found in tabbed pane");
			tabs.SelectedIndex = index;
			selectionChanged();
		}

		internal override void validateTree(bool showing)
		{
			base.validateTree(showing);
			if (!showing) return;
			displayed = true;
			selectionChanged();
		}

		private void selectionChanged()
		{
			int index = tabs.SelectedIndex;
			if (!displayed || index == shownIndex) return;
			java.awt.Component old = shownIndex >= 0 && shownIndex < components.Count ? components[shownIndex] : null;
			shownIndex = index;
			old?.fireComponentEvent(ComponentEvent.COMPONENT_HIDDEN);
			if (index < 0) return;
			java.awt.Component now = components[index];
			(now as Container)?.validateTree(true);
			now.fireComponentEvent(ComponentEvent.COMPONENT_SHOWN);
		}

		internal override SD.Size computePreferredSize()
		{
			int width = 0, height = 0;
			foreach (java.awt.Component c in components)
			{
				SD.Size s = c.preferredSize();
				width = System.Math.Max(width, s.Width);
				height = System.Math.Max(height, s.Height);
			}
			// Page border and tab row.
			return new SD.Size(width + 8, height + tabs.Font.Height + 18);
		}
	}

	/// <summary>A window: a Form whose content pane, a JPanel, fills it.</summary>
	public class JFrame : Container
	{
		private readonly WF.Form form;
		private readonly JPanel contentPane = new JPanel();
		private readonly List<WindowListener> windowListeners = new List<WindowListener>();

		public JFrame() : base(new WF.Form())
		{
			form = (WF.Form)peer;
			visible = false;
			form.Font = java.awt.Font.plain12;
			// Java opens frames at the top left of the screen.
			form.StartPosition = WF.FormStartPosition.Manual;
			form.Location = SD.Point.Empty;
			contentPane.parent = this;
			components.Add(contentPane);
			contentPane.peer.Dock = WF.DockStyle.Fill;
			form.Controls.Add(contentPane.peer);
			form.FormClosing += (s, e) => closing();
		}

		public void setTitle(string title) => form.Text = title ?? "";

		/// <summary>The code sets only DISPOSE_ON_CLOSE: the form closes and is disposed.</summary>
		public void setDefaultCloseOperation(int operation) { }

		/// <summary>windowClosing from FormClosing, the one window event the code handles.</summary>
		public void addWindowListener(WindowListener l)
		{
			if (l != null) windowListeners.Add(l);
		}

		public Container getContentPane() => contentPane;

		/// <summary>Sizes the window to the content pane's preferred size and lays it out.</summary>
		public void pack()
		{
			form.ClientSize = contentPane.preferredSize();
			contentPane.validateTree(false);
		}

		/// <summary>Shows the window. Outside a message loop (from main) this runs one until the window is
		/// closed and disposed, so the program lives as long as the window, as a Java one does.</summary>
		public void show()
		{
			visible = true;
			contentPane.validateTree(true);
			if (WF.Application.MessageLoop) form.Show();
			else WF.Application.Run(form);
		}

		private void closing()
		{
			var ev = new WindowEvent(this, WindowEvent.WINDOW_CLOSING);
			foreach (WindowListener l in windowListeners.ToArray()) l.windowClosing(ev);
		}
	}

	public class JOptionPane : java.lang.Object
	{
		public const int ERROR_MESSAGE = 0;
		private const int INFORMATION_MESSAGE = 1, WARNING_MESSAGE = 2, QUESTION_MESSAGE = 3;
		/// <summary>Message boxes up now; focus events are not passed on meanwhile.</summary>
		internal static int showing;

		private JOptionPane() { }

		public static void showMessageDialog(java.awt.Component parent, object message) =>
			showMessageDialog(parent, message, "Message", INFORMATION_MESSAGE);

		/// <summary>A modal message box over the parent's window (or none for a null or hidden parent).</summary>
		public static void showMessageDialog(java.awt.Component parent, object message, string title, int messageType)
		{
			WF.Form owner = parent?.peer.FindForm();
			if (owner != null && !owner.Visible) owner = null;
			WF.MessageBoxIcon icon = messageType == ERROR_MESSAGE ? WF.MessageBoxIcon.Error
				: messageType == INFORMATION_MESSAGE ? WF.MessageBoxIcon.Information
				: messageType == WARNING_MESSAGE ? WF.MessageBoxIcon.Warning
				: messageType == QUESTION_MESSAGE ? WF.MessageBoxIcon.Question : WF.MessageBoxIcon.None;
			string text = java.lang.String.valueOf(message);
			System.Action show = () =>
			{
				showing++;
				try { WF.MessageBox.Show(owner, text, title ?? "", WF.MessageBoxButtons.OK, icon); }
				finally { showing--; }
			};
			// Java lets any thread show one; WinForms wants the owner's thread.
			if (owner != null && owner.InvokeRequired) owner.Invoke(show);
			else show();
		}
	}
}

namespace javax.swing.text
{
	public abstract class JTextComponent : JComponent
	{
		internal readonly WF.TextBox box;
		private java.awt.Color disabledTextColor;

		internal JTextComponent(WF.TextBox box) : base(box)
		{
			this.box = box;
			// Mono keeps a box scrolled sideways after it has been too narrow for its text; show the start.
			box.Resize += (s, e) =>
			{
				if (box.Focused || !box.IsHandleCreated) return;
				box.Select(0, 0);
				box.ScrollToCaret();
			};
		}

		public string getText() => box.Text;

		public void setText(string t) => box.Text = t ?? "";

		public void setEditable(bool b) => box.ReadOnly = !b;

		/// <summary>Kept only: a disabled WinForms text box always draws its text in the system grey.</summary>
		public void setDisabledTextColor(java.awt.Color c) => disabledTextColor = c;
	}
}

namespace javax.swing.border
{
	public interface Border { }

	/// <summary>A border: its insets, and its painting over a panel or label. It repaints the components it
	/// is set on when changed.</summary>
	public abstract class AbstractBorder : java.lang.Object, Border
	{
		internal readonly List<JComponent> owners = new List<JComponent>();

		internal abstract Insets getInsets(JComponent c);

		internal virtual void paint(JComponent c, SD.Graphics g) { }

		internal void repaintOwners()
		{
			foreach (JComponent c in owners) c.peer.Invalidate();
		}
	}

	public class LineBorder : AbstractBorder
	{
		internal readonly java.awt.Color color;

		public LineBorder(java.awt.Color color) { this.color = color; }

		internal override Insets getInsets(JComponent c) => new Insets(1, 1, 1, 1);

		internal override void paint(JComponent c, SD.Graphics g) => paintRect(g, c.peer.ClientSize);

		internal void paintRect(SD.Graphics g, SD.Size size)
		{
			using (var pen = new SD.Pen(color.color)) g.DrawRectangle(pen, 0, 0, size.Width - 1, size.Height - 1);
		}
	}

	public class EmptyBorder : AbstractBorder
	{
		private readonly Insets insets;

		public EmptyBorder(Insets insets) { this.insets = insets; }

		internal override Insets getInsets(JComponent c) => insets;
	}

	/// <summary>A frame line (the given border, or an etched one) with the title on its top edge at the
	/// left (the default justification and position, the only ones the code uses).</summary>
	public class TitledBorder : AbstractBorder
	{
		public const int DEFAULT_JUSTIFICATION = 0;
		public const int DEFAULT_POSITION = 0;
		private readonly Border border;
		private readonly java.awt.Font titleFont;
		private string title;
		private java.awt.Color titleColor;

		public TitledBorder(Border border, string title, int titleJustification, int titlePosition, java.awt.Font titleFont, java.awt.Color titleColor)
		{
			this.border = border;
			this.title = title;
			this.titleFont = titleFont;
			this.titleColor = titleColor;
		}

		public void setTitle(string title)
		{
			this.title = title;
			repaintOwners();
		}

		public void setTitleColor(java.awt.Color titleColor)
		{
			this.titleColor = titleColor;
			repaintOwners();
		}

		private SD.Font font(JComponent c) => titleFont?.font ?? c.peer.Font;

		// 2-pixel edge and text spacing around a 2-pixel line, the title's height on top.
		internal override Insets getInsets(JComponent c) => new Insets(font(c).Height + 4, 6, 6, 6);

		internal override void paint(JComponent c, SD.Graphics g)
		{
			SD.Font f = font(c);
			int lineY = 2 + f.Height / 2, w = c.peer.Width, h = c.peer.Height;
			var frame = new SD.Rectangle(2, lineY, w - 5, h - lineY - 3);
			if (border is LineBorder line)
				using (var pen = new SD.Pen(line.color.color)) g.DrawRectangle(pen, frame);
			else
			{
				using (var light = new SD.Pen(SD.SystemColors.ControlLightLight)) g.DrawRectangle(light, frame.X + 1, frame.Y + 1, frame.Width, frame.Height);
				using (var dark = new SD.Pen(SD.SystemColors.ControlDark)) g.DrawRectangle(dark, frame);
			}
			if (string.IsNullOrEmpty(title)) return;
			SD.Size t = java.awt.Font.measure(title, f);
			var at = new SD.Point(9, 2);
			using (var back = new SD.SolidBrush(c.peer.BackColor)) g.FillRectangle(back, at.X - 2, at.Y, t.Width + 4, t.Height);
			WF.TextRenderer.DrawText(g, title, f, at, titleColor?.color ?? SD.Color.Black, WF.TextFormatFlags.NoPadding | WF.TextFormatFlags.SingleLine);
		}
	}
}

namespace javax.swing.@event
{
	/// <summary>jtprefs imports javax.swing.event but uses nothing from it; this keeps the namespace.</summary>
	internal static class NamespaceMarker { }
}
