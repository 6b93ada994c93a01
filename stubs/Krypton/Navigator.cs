// Stand-in for the Krypton Navigator (ComponentFactory.Krypton.Navigator): a navigator that shows its
// pages as tabs on a header strip (a click selects an enabled page; the selected page fills the
// rest), its pages, and the option objects and enums WinClient's designer code sets, which only
// hold their values.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Navigator
{
	public enum ButtonDisplay { Logic, Hide }
	public enum ButtonDisplayLogic { Context, None }
	public enum NavigatorMode { HeaderGroup, HeaderGroupTab }

	public class NavigatorButton
	{
		public string UniqueName { get; set; }
	}

	public class NavigatorButtons
	{
		public ButtonDisplayLogic ButtonDisplayLogic { get; set; }
		public ButtonDisplay CloseButtonDisplay { get; set; }
		public NavigatorButton CloseButton { get; } = new NavigatorButton();
		public NavigatorButton ContextButton { get; } = new NavigatorButton();
		public NavigatorButton NextButton { get; } = new NavigatorButton();
		public NavigatorButton PreviousButton { get; } = new NavigatorButton();
	}

	public class NavigatorHeader
	{
		public bool HeaderVisibleSecondary { get; set; } = true;
	}

	public class NavigatorState
	{
		public PaletteContentState CheckButton { get; } = new PaletteContentState();
		public PaletteHeaderGroup HeaderGroup { get; } = new PaletteHeaderGroup();
	}

	// A page of a KryptonNavigator; its Text is the caption on its tab.
	public class KryptonPage : Panel, ISupportInitialize
	{
		public string UniqueName { get; set; }

		protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Parent?.Invalidate(); }
		protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); Parent?.Invalidate(); }

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
	}

	public class KryptonPageCollection : Collection<KryptonPage>
	{
		readonly KryptonNavigator owner;
		internal KryptonPageCollection(KryptonNavigator owner) { this.owner = owner; }

		public void AddRange(KryptonPage[] pages)
		{
			foreach (KryptonPage page in pages) Add(page);
		}

		protected override void InsertItem(int index, KryptonPage page)
		{
			if (page == null) throw new ArgumentNullException(nameof(page));
			base.InsertItem(index, page);
			owner.Inserted(index, page);
		}

		protected override void RemoveItem(int index)
		{
			KryptonPage page = this[index];
			base.RemoveItem(index);
			owner.Removed(index, page);
		}

		protected override void SetItem(int index, KryptonPage page)
		{
			RemoveItem(index);
			InsertItem(index, page);
		}

		protected override void ClearItems()
		{
			while (Count > 0) RemoveItem(Count - 1);
		}
	}

	public class KryptonNavigator : Control, ISupportInitialize
	{
		int selected = -1;

		public KryptonNavigator()
		{
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
			Pages = new KryptonPageCollection(this);
		}

		public KryptonPageCollection Pages { get; }
		public NavigatorButtons Button { get; } = new NavigatorButtons();
		public NavigatorHeader Header { get; } = new NavigatorHeader();
		public NavigatorState StateCommon { get; } = new NavigatorState();
		/// <summary>
		/// Only stored: layout and painting ignore it, so every mode draws the same tab strip. In
		/// Krypton's navigator, the mode decides how the navigator looks and what it shows, such as
		/// whether tabs appear at all.
		/// </summary>
		public NavigatorMode NavigatorMode { get; set; }

		// Raised whenever the selected page changes.
		public event EventHandler SelectedPageChanged;

		// The selected page's index, -1 with no page.
		public int SelectedIndex
		{
			get { return selected; }
			set
			{
				if (value < -1 || value >= Pages.Count) throw new ArgumentOutOfRangeException(nameof(value));
				if (value != selected) ShowPage(value);
			}
		}

		int HeaderHeight => Font.Height + 10;

		public override Rectangle DisplayRectangle => new Rectangle(0, HeaderHeight, Width, Math.Max(0, Height - HeaderHeight));

		void ShowPage(int index)
		{
			selected = index;
			for (int i = 0; i < Pages.Count; i++) Pages[i].Visible = i == index;
			PerformLayout();
			Invalidate();
			SelectedPageChanged?.Invoke(this, EventArgs.Empty);
		}

		// A page added first is selected; a page added before the selected one keeps that selected.
		internal void Inserted(int index, KryptonPage page)
		{
			page.Visible = false;
			Controls.Add(page);
			if (selected < 0) ShowPage(index);
			else
			{
				if (index <= selected) selected++;
				Invalidate();
			}
		}

		// Removing the selected page selects the one that takes its place, else the last.
		internal void Removed(int index, KryptonPage page)
		{
			Controls.Remove(page);
			if (index == selected) ShowPage(Math.Min(index, Pages.Count - 1));
			else
			{
				if (index < selected) selected--;
				Invalidate();
			}
		}

		Rectangle TabRect(int index)
		{
			int x = 2;
			for (int i = 0; ; i++)
			{
				int w = TextRenderer.MeasureText(Pages[i].Text, Font).Width + 16;
				if (i == index) return new Rectangle(x, 3, w, HeaderHeight - 3);
				x += w + 2;
			}
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			foreach (KryptonPage page in Pages) page.Bounds = DisplayRectangle;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			for (int i = 0; i < Pages.Count; i++)
				if (Pages[i].Enabled && TabRect(i).Contains(e.Location)) SelectedIndex = i;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			g.FillRectangle(SystemBrushes.ControlDark, 0, 0, Width, HeaderHeight);
			for (int i = 0; i < Pages.Count; i++)
			{
				Rectangle r = TabRect(i);
				g.FillRectangle(i == selected ? SystemBrushes.Window : SystemBrushes.Control, r);
				g.DrawRectangle(SystemPens.ControlDarkDark, r.X, r.Y, r.Width - 1, r.Height);
				TextRenderer.DrawText(g, Pages[i].Text, Font, r, Pages[i].Enabled ? ForeColor : SystemColors.GrayText,
					TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
			}
		}

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
	}
}
