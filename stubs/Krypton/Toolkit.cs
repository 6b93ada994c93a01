// Stand-in for the Krypton Toolkit (ComponentFactory.Krypton.Toolkit): the split container, label and
// manager WinClient uses, and the palette option objects and enums its designer code sets. The
// palette objects only hold their values; the controls draw in the plain WinForms style.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
	public enum PaletteTextHint { Inherit, SingleBitPerPixelGridFit }
	public enum PaletteRelativeAlign { Inherit, Far }
	public enum PaletteModeManager { ProfessionalOffice2003 }

	public class PaletteText
	{
		public PaletteTextHint Hint { get; set; }
		public PaletteRelativeAlign TextH { get; set; }
	}

	public class PaletteImage
	{
		public PaletteRelativeAlign ImageH { get; set; }
	}

	public class PaletteContent
	{
		public PaletteText ShortText { get; } = new PaletteText();
		public PaletteImage Image { get; } = new PaletteImage();
	}

	public class PaletteContentState
	{
		public PaletteContent Content { get; } = new PaletteContent();
	}

	public class PaletteHeaderGroup
	{
		public PaletteContentState HeaderPrimary { get; } = new PaletteContentState();
	}

	// A panel of a KryptonSplitContainer.
	public class KryptonSplitterPanel : Panel, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
	}

	// Two panels side by side with a splitter between them that the mouse drags. When the container
	// is resized, FixedPanel keeps that panel's width; with None both panels keep their share.
	public class KryptonSplitContainer : Control, ISupportInitialize
	{
		const int SplitterWidth = 4;
		readonly Control splitter = new Control();
		int distance = 50, lastWidth, grab = -1;

		public KryptonSplitContainer()
		{
			Panel1 = new KryptonSplitterPanel();
			Panel2 = new KryptonSplitterPanel();
			splitter.Cursor = Cursors.VSplit;
			splitter.MouseDown += (s, e) => grab = e.X;
			splitter.MouseMove += (s, e) => { if (grab >= 0) SplitterDistance += e.X - grab; };
			splitter.MouseUp += (s, e) => grab = -1;
			Controls.AddRange(new Control[] { Panel1, splitter, Panel2 });
			Size = new Size(150, 100);
		}

		public KryptonSplitterPanel Panel1 { get; }
		public KryptonSplitterPanel Panel2 { get; }
		public FixedPanel FixedPanel { get; set; }

		public int SplitterDistance
		{
			get { return distance; }
			set { distance = value; PerformLayout(); }
		}

		protected override void OnResize(EventArgs e)
		{
			int old = lastWidth;
			lastWidth = Width;
			if (old > 0 && FixedPanel == FixedPanel.Panel2) distance += Width - old;
			else if (old > 0 && FixedPanel == FixedPanel.None) distance = distance * Width / old;
			base.OnResize(e);
			PerformLayout();
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			int d = Math.Max(0, Math.Min(distance, Width - SplitterWidth));
			Panel1.SetBounds(0, 0, d, Height);
			splitter.SetBounds(d, 0, SplitterWidth, Height);
			Panel2.SetBounds(d + SplitterWidth, 0, Math.Max(0, Width - d - SplitterWidth), Height);
		}

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
	}

	public class LabelValues
	{
		readonly Control owner;
		internal LabelValues(Control owner) { this.owner = owner; }

		// The label's own Text, so both stay the same.
		public string Text
		{
			get { return owner.Text; }
			set { owner.Text = value; }
		}
	}

	public class LabelState
	{
		public PaletteText ShortText { get; } = new PaletteText();
	}

	public class KryptonLabel : Label, ISupportInitialize
	{
		public KryptonLabel()
		{
			AutoSize = true;
			Values = new LabelValues(this);
		}

		public LabelValues Values { get; }
		public LabelState StateCommon { get; } = new LabelState();

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
	}

	// Holds the palette chosen for all Krypton controls of the application.
	public class KryptonManager : Component
	{
		public KryptonManager() { }
		public KryptonManager(IContainer container) { container.Add(this); }

		public PaletteModeManager GlobalPaletteMode { get; set; }
	}
}
