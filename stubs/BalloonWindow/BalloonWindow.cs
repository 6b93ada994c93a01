// Stand-in for Rilling.Common.UI.Forms.BalloonWindow: a borderless form shaped as a rounded balloon
// with a tail whose tip sits on AnchorPoint (a screen point). The tail is on top when the balloon
// fits below the point, else at the bottom. ClientSize is the body's size; the form adds a strip of
// Tail pixels above and below it for the tail, and moves the controls added to it down by Tail.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Rilling.Common.UI.Forms
{
	public class BalloonWindow : Form
	{
		const int Tail = 20;
		Point anchor;
		int cornerRadius = 10;
		bool shadow = true;
		GraphicsPath outline;

		public BalloonWindow()
		{
			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.Manual;
			ShowInTaskbar = false;
			Padding = new Padding(0, Tail, 0, Tail);
		}

		public Point AnchorPoint
		{
			get { return anchor; }
			set { anchor = value; Place(); }
		}

		public int CornerRadius
		{
			get { return cornerRadius; }
			set { cornerRadius = Math.Max(0, value); Place(); }
		}

		public bool Shadow
		{
			get { return shadow; }
			set { shadow = value; if (IsHandleCreated) RecreateHandle(); }
		}

		public new Size ClientSize
		{
			get { return new Size(base.ClientSize.Width, base.ClientSize.Height - 2 * Tail); }
			set { base.ClientSize = new Size(value.Width, value.Height + 2 * Tail); }
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				if (shadow) cp.ClassStyle |= 0x20000; // CS_DROPSHADOW
				return cp;
			}
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			if (e.Control.Dock == DockStyle.None) e.Control.Top += Tail;
			base.OnControlAdded(e);
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			Place();
			base.OnSizeChanged(e);
		}

		// Puts the tail tip on the anchor, keeping the window inside the anchor's screen where the
		// tail can still reach the point, and shapes the window to the balloon.
		void Place()
		{
			int w = Width, h = Height, r = Math.Min(cornerRadius, Math.Min(w, h - 2 * Tail) / 2);
			if (w <= 2 * (r + Tail) || h <= 2 * Tail) return;
			Rectangle area = Screen.FromPoint(anchor).WorkingArea;
			bool below = anchor.Y + h <= area.Bottom;
			int left = Math.Max(area.Left, Math.Min(anchor.X - w / 2, area.Right - w));
			int tip = Math.Max(r + Tail, Math.Min(anchor.X - left, w - 1 - r - Tail));
			Location = new Point(anchor.X - tip, below ? anchor.Y : anchor.Y - h + 1);

			// one figure: the rounded body with the tail drawn into its top or bottom edge
			GraphicsPath path = new GraphicsPath();
			int top = Tail, bottom = h - Tail - 1, d = 2 * r;
			Action<int, int, int> corner = (x, y, start) => { if (d > 0) path.AddArc(x, y, d, d, start, 90); else path.AddLine(x, y, x, y); };
			corner(0, top, 180);
			if (below) path.AddLines(new[] { new Point(tip - Tail, top), new Point(tip, 0), new Point(tip + Tail, top) });
			corner(w - 1 - d, top, 270);
			corner(w - 1 - d, bottom - d, 0);
			if (!below) path.AddLines(new[] { new Point(tip + Tail, bottom), new Point(tip, h - 1), new Point(tip - Tail, bottom) });
			corner(0, bottom - d, 90);
			path.CloseFigure();
			if (outline != null) outline.Dispose();
			outline = path;
			Region = new Region(path);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (outline != null) e.Graphics.DrawPath(SystemPens.ControlDarkDark, outline);
		}
	}
}
