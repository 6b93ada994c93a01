// Stands in for the EConTech MACTrackBar control (a small replacement written for this project, from
// the callers in WinClient's Form1): a horizontal slider with a track line, tick marks, optional tick
// numbers and a round tracker, moved by mouse or arrow keys, raising ValueChanged on every change.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace EConTech.Windows.MACUI
{
	public delegate void ValueChangedHandler(object sender, decimal value);

	public class MACTrackBar : Control
	{
		int minimum, maximum = 10, value, tickFrequency = 1;
		bool dragging;

		public event ValueChangedHandler ValueChanged;

		public Color BorderColor { get; set; }
		public Color TickColor { get; set; }
		public Color TrackerColor { get; set; }
		public Color TrackLineColor { get; set; }
		public int IndentHeight { get; set; }
		public int TickHeight { get; set; }
		public int TrackLineHeight { get; set; }
		public Size TrackerSize { get; set; }
		[DefaultValue(TickStyle.BottomRight)]
		public TickStyle TickStyle { get; set; }
		[DefaultValue(TickStyle.BottomRight)]
		public TickStyle TextTickStyle { get; set; }

		public MACTrackBar()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor, true);
			BorderColor = SystemColors.ActiveBorder;
			TickColor = Color.Gray;
			TrackerColor = Color.SteelBlue;
			TrackLineColor = Color.DimGray;
			IndentHeight = 6;
			TickHeight = 2;
			TrackLineHeight = 2;
			TrackerSize = new Size(16, 16);
			TickStyle = TextTickStyle = TickStyle.BottomRight;
		}

		public int Minimum
		{
			get { return minimum; }
			set { minimum = value; maximum = Math.Max(maximum, value); Value = this.value; Invalidate(); }
		}

		public int Maximum
		{
			get { return maximum; }
			set { maximum = value; minimum = Math.Min(minimum, value); Value = this.value; Invalidate(); }
		}

		// Ticks are drawn every TickFrequency steps; below 1 every step.
		[DefaultValue(1)]
		public int TickFrequency
		{
			get { return tickFrequency; }
			set { tickFrequency = value; Invalidate(); }
		}

		// Clamped to Minimum..Maximum; a change raises ValueChanged.
		public int Value
		{
			get { return value; }
			set
			{
				int v = Math.Max(minimum, Math.Min(maximum, value));
				if (v == this.value)
					return;
				this.value = v;
				Invalidate();
				if (ValueChanged != null)
					ValueChanged(this, v);
			}
		}

		int TrackLeft { get { return TrackerSize.Width / 2 + 1; } }
		int TrackWidth { get { return Math.Max(1, Width - TrackerSize.Width - 2); } }

		float PixelOf(int v)
		{
			return TrackLeft + (maximum == minimum ? 0 : (float)(v - minimum) / (maximum - minimum) * TrackWidth);
		}

		static bool On(TickStyle style, TickStyle side)
		{
			return style == side || style == TickStyle.Both;
		}

		// Ticks and tick numbers sit above and/or below the tracker; the whole block is centred.
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			bool ticksUp = On(TickStyle, TickStyle.TopLeft), ticksDown = On(TickStyle, TickStyle.BottomRight);
			bool textUp = On(TextTickStyle, TickStyle.TopLeft), textDown = On(TextTickStyle, TickStyle.BottomRight);
			int fh = Font.Height;
			float reach = TrackerSize.Height / 2f + 1;
			float mid = (Height + (ticksUp ? TickHeight : 0) + (textUp ? fh : 0) - (ticksDown ? TickHeight : 0) - (textDown ? fh : 0)) / 2f;
			using (Pen p = new Pen(TrackLineColor, TrackLineHeight))
				g.DrawLine(p, TrackLeft, mid, TrackLeft + TrackWidth, mid);
			using (Pen p = new Pen(TickColor))
			using (Brush b = new SolidBrush(ForeColor))
				for (int v = minimum; v <= maximum; v += Math.Max(1, tickFrequency))
				{
					float x = PixelOf(v);
					if (ticksUp)
						g.DrawLine(p, x, mid - reach, x, mid - reach - TickHeight);
					if (ticksDown)
						g.DrawLine(p, x, mid + reach, x, mid + reach + TickHeight);
					string s = v.ToString();
					SizeF sz = g.MeasureString(s, Font);
					float left = Math.Max(0, Math.Min(Width - sz.Width, x - sz.Width / 2));
					if (textUp)
						g.DrawString(s, Font, b, left, mid - reach - (ticksUp ? TickHeight : 0) - sz.Height);
					if (textDown)
						g.DrawString(s, Font, b, left, mid + reach + (ticksDown ? TickHeight : 0));
				}
			RectangleF t = new RectangleF(PixelOf(value) - TrackerSize.Width / 2f, mid - TrackerSize.Height / 2f, TrackerSize.Width - 1, TrackerSize.Height - 1);
			using (Brush b = new SolidBrush(TrackerColor))
				g.FillEllipse(b, t);
			using (Pen p = new Pen(Focused ? ControlPaint.Dark(TrackerColor) : BorderColor))
				g.DrawEllipse(p, t);
			base.OnPaint(e);
		}

		void MoveTo(int x)
		{
			if (maximum > minimum)
				Value = minimum + (int)Math.Round((double)(x - TrackLeft) / TrackWidth * (maximum - minimum));
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button != MouseButtons.Left)
				return;
			Focus();
			dragging = true;
			MoveTo(e.X);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (dragging)
				MoveTo(e.X);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			dragging = false;
			base.OnMouseUp(e);
		}

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData)
			{
				case Keys.Left: case Keys.Right: case Keys.Up: case Keys.Down:
					return true;
			}
			return base.IsInputKey(keyData);
		}

		// Right/Up step up, Left/Down step down, PageUp/PageDown by TickFrequency, Home/End to the ends.
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			int page = Math.Max(1, tickFrequency);
			switch (e.KeyCode)
			{
				case Keys.Right: case Keys.Up: Value++; break;
				case Keys.Left: case Keys.Down: Value--; break;
				case Keys.PageUp: Value += page; break;
				case Keys.PageDown: Value -= page; break;
				case Keys.Home: Value = minimum; break;
				case Keys.End: Value = maximum; break;
				default: return;
			}
			e.Handled = true;
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			Invalidate();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			Invalidate();
		}
	}
}
