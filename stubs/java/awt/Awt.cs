// Stand-in for java.awt and java.awt.event of the Java class library: Component/Container over Windows
// Forms controls (each component wraps one control, its peer), GridBagLayout, Color, Font, and the
// listener interfaces and events, fired from the peers' WinForms events. Only what jtprefs calls.
using System.Collections.Generic;
using java.awt.@event;
using SD = System.Drawing;
using WF = System.Windows.Forms;

namespace java.awt
{
	public class Color : lang.Object
	{
		public static readonly Color black = new Color(0, 0, 0);
		public static readonly Color white = new Color(255, 255, 255);
		internal readonly SD.Color color;

		public Color(int r, int g, int b) { color = SD.Color.FromArgb(r, g, b); }
	}

	/// <summary>A font; sizes are pixels, as Java's 72-dpi points are. The code names only "Dialog", the
	/// sans-serif face.</summary>
	public class Font : lang.Object
	{
		public const int BOLD = 1;
		// Metal's defaults: bold 12 for labels, buttons, check boxes, combo boxes and tabs; plain 12 for text.
		internal static readonly SD.Font plain12 = make(0, 12);
		internal static readonly SD.Font bold12 = make(BOLD, 12);
		internal readonly SD.Font font;

		public Font(string name, int style, int size) { font = make(style, size); }

		private static SD.Font make(int style, int size) =>
			new SD.Font(SD.FontFamily.GenericSansSerif, size, (style & BOLD) != 0 ? SD.FontStyle.Bold : SD.FontStyle.Regular, SD.GraphicsUnit.Pixel);

		/// <summary>Width and line height of one line of text in this font; (0, 0) for none.</summary>
		internal static SD.Size measure(string text, SD.Font font) =>
			string.IsNullOrEmpty(text) ? SD.Size.Empty
				: WF.TextRenderer.MeasureText(text, font, SD.Size.Empty, WF.TextFormatFlags.NoPadding | WF.TextFormatFlags.SingleLine);
	}

	public class Dimension : lang.Object
	{
		internal readonly int width, height;

		public Dimension(int width, int height) { this.width = width; this.height = height; }
	}

	public class Insets : lang.Object
	{
		internal static readonly Insets none = new Insets(0, 0, 0, 0);
		internal readonly int top, left, bottom, right;

		public Insets(int top, int left, int bottom, int right) { this.top = top; this.left = left; this.bottom = bottom; this.right = right; }
	}

	public interface LayoutManager { }

	public class GridBagConstraints : lang.Object
	{
		internal const int CENTER = 10, NORTH = 11, NORTHEAST = 12, EAST = 13, SOUTHEAST = 14, SOUTH = 15, SOUTHWEST = 16, NORTHWEST = 18;
		internal const int PAGE_START = 19, PAGE_END = 20, LINE_END = 22, FIRST_LINE_START = 23, FIRST_LINE_END = 24, LAST_LINE_START = 25, LAST_LINE_END = 26;
		internal const int BOTH = 1, HORIZONTAL = 2, VERTICAL = 3;
		public const int WEST = 17;
		public const int LINE_START = 21;

		public int gridx = -1, gridy = -1, gridwidth = 1, gridheight = 1;
		public int anchor = CENTER, fill, ipadx, ipady;
		public Insets insets = Insets.none;

		public GridBagConstraints() { }

		internal GridBagConstraints copy() => (GridBagConstraints)MemberwiseClone();
	}

	/// <summary>
	/// Java's grid-bag algorithm without weights (the code sets none): column widths and row heights grow,
	/// spans narrowest first, until each component's size + ipad + insets fits, the excess of a span going to
	/// its last column/row; the grid is centred in the container; each component sits in its cell by fill
	/// and anchor. Preferred sizes are used, or minimum sizes when the container is smaller than that.
	/// </summary>
	public class GridBagLayout : lang.Object, LayoutManager
	{
		private readonly Dictionary<Component, GridBagConstraints> comptable = new Dictionary<Component, GridBagConstraints>();

		public GridBagLayout() { }

		internal void addLayoutComponent(Component comp, object constraints)
		{
			if (constraints != null && !(constraints is GridBagConstraints))
				throw new lang.IllegalArgumentException("cannot add to layout: constraints must be a GridBagConstraint");
			// Copied, as Java does: changing the constraints object later moves nothing.
			comptable[comp] = ((GridBagConstraints)constraints ?? new GridBagConstraints()).copy();
		}

		internal void removeLayoutComponent(Component comp) => comptable.Remove(comp);

		private sealed class Cell
		{
			internal Component comp;
			internal GridBagConstraints c;
			internal int x, y, w, h;
			internal SD.Size size;
		}

		private List<Cell> cells(Container parent, bool preferred, out int[] widths, out int[] heights)
		{
			var list = new List<Cell>();
			int cols = 0, rows = 0;
			foreach (Component comp in parent.components)
			{
				if (!comp.visible) continue;
				comptable.TryGetValue(comp, out GridBagConstraints c);
				c = c ?? new GridBagConstraints();
				var cell = new Cell { comp = comp, c = c, x = System.Math.Max(c.gridx, 0), y = System.Math.Max(c.gridy, 0), w = System.Math.Max(c.gridwidth, 1), h = System.Math.Max(c.gridheight, 1) };
				cell.size = preferred ? comp.preferredSize() : comp.minimumSize();
				list.Add(cell);
				cols = System.Math.Max(cols, cell.x + cell.w);
				rows = System.Math.Max(rows, cell.y + cell.h);
			}
			widths = new int[cols];
			heights = new int[rows];
			grow(list, widths, cell => cell.x, cell => cell.w, cell => cell.size.Width + cell.c.ipadx + cell.c.insets.left + cell.c.insets.right);
			grow(list, heights, cell => cell.y, cell => cell.h, cell => cell.size.Height + cell.c.ipady + cell.c.insets.top + cell.c.insets.bottom);
			return list;
		}

		private static void grow(List<Cell> list, int[] sizes, System.Func<Cell, int> start, System.Func<Cell, int> span, System.Func<Cell, int> need)
		{
			var spans = new SortedSet<int>();
			foreach (Cell cell in list) spans.Add(span(cell));
			foreach (int s in spans)
				foreach (Cell cell in list)
				{
					if (span(cell) != s) continue;
					int have = 0;
					for (int i = start(cell); i < start(cell) + s; i++) have += sizes[i];
					int more = need(cell) - have;
					if (more > 0) sizes[start(cell) + s - 1] += more;
				}
		}

		private static int sum(int[] a, int from, int count)
		{
			int total = 0;
			for (int i = from; i < from + count; i++) total += a[i];
			return total;
		}

		internal SD.Size layoutSize(Container parent, bool preferred)
		{
			cells(parent, preferred, out int[] widths, out int[] heights);
			Insets ins = parent.getInsets();
			return new SD.Size(sum(widths, 0, widths.Length) + ins.left + ins.right, sum(heights, 0, heights.Length) + ins.top + ins.bottom);
		}

		internal void layoutContainer(Container parent)
		{
			SD.Size avail = parent.peer.ClientSize;
			Insets ins = parent.getInsets();
			List<Cell> list = cells(parent, true, out int[] widths, out int[] heights);
			int totalW = sum(widths, 0, widths.Length), totalH = sum(heights, 0, heights.Length);
			if (avail.Width < totalW + ins.left + ins.right || avail.Height < totalH + ins.top + ins.bottom)
			{
				list = cells(parent, false, out widths, out heights);
				totalW = sum(widths, 0, widths.Length);
				totalH = sum(heights, 0, heights.Length);
			}
			int startX = ins.left + (avail.Width - ins.left - ins.right - totalW) / 2;
			int startY = ins.top + (avail.Height - ins.top - ins.bottom - totalH) / 2;
			foreach (Cell cell in list)
			{
				GridBagConstraints c = cell.c;
				int ax = startX + sum(widths, 0, cell.x) + c.insets.left, aw = sum(widths, cell.x, cell.w) - c.insets.left - c.insets.right;
				int ay = startY + sum(heights, 0, cell.y) + c.insets.top, ah = sum(heights, cell.y, cell.h) - c.insets.top - c.insets.bottom;
				int w = c.fill == GridBagConstraints.BOTH || c.fill == GridBagConstraints.HORIZONTAL ? aw : System.Math.Min(aw, cell.size.Width + c.ipadx);
				int h = c.fill == GridBagConstraints.BOTH || c.fill == GridBagConstraints.VERTICAL ? ah : System.Math.Min(ah, cell.size.Height + c.ipady);
				int x = ax + (aw - w) / 2, y = ay + (ah - h) / 2;
				switch (c.anchor)
				{
					case GridBagConstraints.WEST: case GridBagConstraints.LINE_START: case GridBagConstraints.NORTHWEST: case GridBagConstraints.SOUTHWEST:
					case GridBagConstraints.FIRST_LINE_START: case GridBagConstraints.LAST_LINE_START:
						x = ax; break;
					case GridBagConstraints.EAST: case GridBagConstraints.LINE_END: case GridBagConstraints.NORTHEAST: case GridBagConstraints.SOUTHEAST:
					case GridBagConstraints.FIRST_LINE_END: case GridBagConstraints.LAST_LINE_END:
						x = ax + aw - w; break;
				}
				switch (c.anchor)
				{
					case GridBagConstraints.NORTH: case GridBagConstraints.PAGE_START: case GridBagConstraints.NORTHWEST: case GridBagConstraints.NORTHEAST:
					case GridBagConstraints.FIRST_LINE_START: case GridBagConstraints.FIRST_LINE_END:
						y = ay; break;
					case GridBagConstraints.SOUTH: case GridBagConstraints.PAGE_END: case GridBagConstraints.SOUTHWEST: case GridBagConstraints.SOUTHEAST:
					case GridBagConstraints.LAST_LINE_START: case GridBagConstraints.LAST_LINE_END:
						y = ay + ah - h; break;
				}
				if (w <= 0 || h <= 0) cell.comp.peer.SetBounds(0, 0, 0, 0);
				else cell.comp.peer.SetBounds(x, y, w, h);
			}
		}
	}

	/// <summary>A component: one WinForms control (the peer) plus Java's sizes, visibility flag and listeners.</summary>
	public abstract class Component : lang.Object
	{
		internal readonly WF.Control peer;
		internal Container parent;
		internal bool visible = true;
		private Dimension prefSize, minSize;
		private List<ComponentListener> componentListeners;

		internal Component(WF.Control peer)
		{
			this.peer = peer;
			peer.Resize += (s, e) => fireComponentEvent(ComponentEvent.COMPONENT_RESIZED);
			peer.Move += (s, e) => fireComponentEvent(ComponentEvent.COMPONENT_MOVED);
		}

		public virtual void setEnabled(bool b) => peer.Enabled = b;

		public void setVisible(bool b)
		{
			if (visible == b) return;
			visible = b;
			peer.Visible = b;
			fireComponentEvent(b ? ComponentEvent.COMPONENT_SHOWN : ComponentEvent.COMPONENT_HIDDEN);
		}

		public void setBackground(Color c) => peer.BackColor = c?.color ?? SD.Color.Empty;

		public void setForeground(Color c) => peer.ForeColor = c?.color ?? SD.Color.Empty;

		public void setFont(Font f) => peer.Font = f?.font;

		public void setPreferredSize(Dimension d) => prefSize = d;

		public void setMinimumSize(Dimension d) => minSize = d;

		/// <summary>GridBagLayout, the only layout here, ignores maximum sizes (in Java too).</summary>
		public void setMaximumSize(Dimension d) { }

		public void addComponentListener(ComponentListener l)
		{
			if (l != null) (componentListeners ??= new List<ComponentListener>()).Add(l);
		}

		/// <summary>pressed/released/entered/exited from MouseDown/Up/Enter/Leave; clicked after a release over
		/// the component that followed a press on it (mouse only, so a keyboard "click" never reaches it).</summary>
		public void addMouseListener(MouseListener l)
		{
			if (l == null) return;
			bool pressed = false;
			peer.MouseDown += (s, e) => { pressed = true; l.mousePressed(new MouseEvent(this, MouseEvent.MOUSE_PRESSED)); };
			peer.MouseUp += (s, e) =>
			{
				bool click = pressed && peer.ClientRectangle.Contains(e.Location);
				pressed = false;
				l.mouseReleased(new MouseEvent(this, MouseEvent.MOUSE_RELEASED));
				if (click) l.mouseClicked(new MouseEvent(this, MouseEvent.MOUSE_CLICKED));
			};
			peer.MouseEnter += (s, e) => l.mouseEntered(new MouseEvent(this, MouseEvent.MOUSE_ENTERED));
			peer.MouseLeave += (s, e) => l.mouseExited(new MouseEvent(this, MouseEvent.MOUSE_EXITED));
		}

		/// <summary>KeyDown/KeyUp/KeyPress with Java key codes (Enter 10); Enter is made an input key so a
		/// focused button or field reports it instead of the form taking it as a dialog key.</summary>
		public void addKeyListener(KeyListener l)
		{
			if (l == null) return;
			peer.PreviewKeyDown += (s, e) => { if (e.KeyCode == WF.Keys.Enter) e.IsInputKey = true; };
			peer.KeyDown += (s, e) => l.keyPressed(new KeyEvent(this, KeyEvent.KEY_PRESSED, KeyEvent.javaCode(e.KeyCode)));
			peer.KeyUp += (s, e) => l.keyReleased(new KeyEvent(this, KeyEvent.KEY_RELEASED, KeyEvent.javaCode(e.KeyCode)));
			peer.KeyPress += (s, e) => l.keyTyped(new KeyEvent(this, KeyEvent.KEY_TYPED, 0));
		}

		/// <summary>GotFocus/LostFocus; not while a JOptionPane message box is up, whose own focus moves would
		/// otherwise re-enter a focus handler that shows a message box.</summary>
		public void addFocusListener(FocusListener l)
		{
			if (l == null) return;
			peer.GotFocus += (s, e) => { if (javax.swing.JOptionPane.showing == 0) l.focusGained(new FocusEvent(this, FocusEvent.FOCUS_GAINED)); };
			peer.LostFocus += (s, e) => { if (javax.swing.JOptionPane.showing == 0) l.focusLost(new FocusEvent(this, FocusEvent.FOCUS_LOST)); };
		}

		internal void fireComponentEvent(int id)
		{
			if (componentListeners == null) return;
			var e = new ComponentEvent(this, id);
			foreach (ComponentListener l in componentListeners.ToArray())
			{
				switch (id)
				{
					case ComponentEvent.COMPONENT_SHOWN: l.componentShown(e); break;
					case ComponentEvent.COMPONENT_HIDDEN: l.componentHidden(e); break;
					case ComponentEvent.COMPONENT_RESIZED: l.componentResized(e); break;
					default: l.componentMoved(e); break;
				}
			}
		}

		internal SD.Size preferredSize() => prefSize != null ? new SD.Size(prefSize.width, prefSize.height) : computePreferredSize();

		internal SD.Size minimumSize() => minSize != null ? new SD.Size(minSize.width, minSize.height) : computeMinimumSize();

		internal virtual SD.Size computePreferredSize() => SD.Size.Empty;

		internal virtual SD.Size computeMinimumSize() => computePreferredSize();

		internal virtual Insets getInsets() => Insets.none;

		/// <summary>Whether Swing paints only the component's content (text, border), not a background.</summary>
		internal virtual bool transparent => false;

		/// <summary>Asks the parent to lay out again (after a change of this component's preferred size).</summary>
		internal void revalidate()
		{
			if (parent != null) parent.peer.PerformLayout();
		}
	}

	/// <summary>A component holding others; its layout runs on the peer's Layout event (resize, add, remove)
	/// and on validateTree (pack, show, tab switch).</summary>
	public class Container : Component
	{
		internal readonly List<Component> components = new List<Component>();
		private LayoutManager layoutMgr;
		private bool layingOut;

		internal Container(WF.Control peer) : base(peer)
		{
			peer.Layout += (s, e) => doLayout();
		}

		public void setLayout(LayoutManager mgr) => layoutMgr = mgr;

		public void add(Component comp, object constraints)
		{
			comp.parent?.remove(comp);
			(layoutMgr as GridBagLayout)?.addLayoutComponent(comp, constraints);
			comp.parent = this;
			components.Add(comp);
			// Controls index 0 is the top of the z-order: the first child added stays on top, as in Swing.
			// A see-through Swing component (a label) shows what lies under it, which a WinForms control
			// would hide, so those go beneath all the others.
			peer.Controls.Add(comp.peer);
			if (!comp.transparent) peer.Controls.SetChildIndex(comp.peer, components.FindAll(c => !c.transparent).Count - 1);
		}

		public void remove(Component comp)
		{
			if (comp.parent != this) return;
			components.Remove(comp);
			comp.parent = null;
			(layoutMgr as GridBagLayout)?.removeLayoutComponent(comp);
			comp.peer.Parent?.Controls.Remove(comp.peer);
		}

		internal override SD.Size computePreferredSize() => layoutMgr is GridBagLayout g ? g.layoutSize(this, true) : base.computePreferredSize();

		internal override SD.Size computeMinimumSize() => layoutMgr is GridBagLayout g ? g.layoutSize(this, false) : computePreferredSize();

		internal void doLayout()
		{
			if (layingOut || !(layoutMgr is GridBagLayout g)) return;
			SD.Size size = peer.ClientSize;
			if (size.Width <= 0 || size.Height <= 0) return;
			layingOut = true;
			peer.SuspendLayout();
			try { g.layoutContainer(this); }
			finally
			{
				peer.ResumeLayout(false);
				layingOut = false;
			}
		}

		/// <summary>Lays out this container, then its children; showing = the window is being shown.</summary>
		internal virtual void validateTree(bool showing)
		{
			doLayout();
			foreach (Component c in components.ToArray())
				(c as Container)?.validateTree(showing);
		}
	}

	public abstract class AWTEvent : lang.Object
	{
		private readonly object source;
		private readonly int id;

		internal AWTEvent(object source, int id) { this.source = source; this.id = id; }

		public object getSource() => source;

		public int getID() => id;
	}
}

namespace java.awt.@event
{
	public interface ActionListener : java.util.EventListener
	{
		void actionPerformed(ActionEvent e);
	}

	public interface ItemListener : java.util.EventListener
	{
		void itemStateChanged(ItemEvent e);
	}

	public interface ComponentListener : java.util.EventListener
	{
		void componentResized(ComponentEvent e);
		void componentMoved(ComponentEvent e);
		void componentShown(ComponentEvent e);
		void componentHidden(ComponentEvent e);
	}

	public interface FocusListener : java.util.EventListener
	{
		void focusGained(FocusEvent e);
		void focusLost(FocusEvent e);
	}

	public interface KeyListener : java.util.EventListener
	{
		void keyTyped(KeyEvent e);
		void keyPressed(KeyEvent e);
		void keyReleased(KeyEvent e);
	}

	public interface MouseListener : java.util.EventListener
	{
		void mouseClicked(MouseEvent e);
		void mousePressed(MouseEvent e);
		void mouseReleased(MouseEvent e);
		void mouseEntered(MouseEvent e);
		void mouseExited(MouseEvent e);
	}

	public interface WindowListener : java.util.EventListener
	{
		void windowOpened(WindowEvent e);
		void windowClosing(WindowEvent e);
		void windowClosed(WindowEvent e);
		void windowIconified(WindowEvent e);
		void windowDeiconified(WindowEvent e);
		void windowActivated(WindowEvent e);
		void windowDeactivated(WindowEvent e);
	}

	public class ActionEvent : AWTEvent
	{
		internal const int ACTION_PERFORMED = 1001;

		internal ActionEvent(object source) : base(source, ACTION_PERFORMED) { }
	}

	public class ItemEvent : AWTEvent
	{
		internal const int ITEM_STATE_CHANGED = 701;
		internal ItemEvent(object source) : base(source, ITEM_STATE_CHANGED) { }
	}

	public class ComponentEvent : AWTEvent
	{
		internal const int COMPONENT_MOVED = 100, COMPONENT_RESIZED = 101, COMPONENT_SHOWN = 102, COMPONENT_HIDDEN = 103;

		internal ComponentEvent(Component source, int id) : base(source, id) { }
	}

	public class FocusEvent : ComponentEvent
	{
		public const int FOCUS_GAINED = 1004;
		internal const int FOCUS_LOST = 1005;

		internal FocusEvent(Component source, int id) : base(source, id) { }
	}

	public class KeyEvent : ComponentEvent
	{
		internal const int KEY_TYPED = 400, KEY_PRESSED = 401, KEY_RELEASED = 402;
		private readonly int keyCode;

		internal KeyEvent(Component source, int id, int keyCode) : base(source, id) { this.keyCode = keyCode; }

		public int getKeyCode() => keyCode;

		/// <summary>Java's VK_ code: the WinForms key code, but for Enter (10 in Java).</summary>
		internal static int javaCode(WF.Keys key) => key == WF.Keys.Enter ? 10 : (int)key;
	}

	public class MouseEvent : ComponentEvent
	{
		internal const int MOUSE_CLICKED = 500, MOUSE_PRESSED = 501, MOUSE_RELEASED = 502, MOUSE_ENTERED = 504, MOUSE_EXITED = 505;

		internal MouseEvent(Component source, int id) : base(source, id) { }
	}

	public class WindowEvent : ComponentEvent
	{
		internal const int WINDOW_CLOSING = 201;

		internal WindowEvent(Component source, int id) : base(source, id) { }
	}
}
