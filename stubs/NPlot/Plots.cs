// Stands in for the NPlot charting library (a small replacement written for this project, from the
// callers in WinClient's MyBalloonWindow): axes, line and histogram plots over DateTime abscissas,
// the grid and the axis position constraint. The control that draws them is NPlot.Windows.PlotSurface2D.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

namespace NPlot
{
	// Names the axes a plot is drawn against; the Windows control holds the axes themselves.
	public static class PlotSurface2D
	{
		public enum XAxisPosition { Bottom }
		public enum YAxisPosition { Left, Right }
	}

	// A world range along one side of the plot area. Time axes hold DateTime.Ticks as world values.
	public class Axis
	{
		public double WorldMin { get; set; }
		public double WorldMax { get; set; }
		public string Label { get; set; }
		public Color Color { get; set; }
		internal readonly bool IsTime;

		internal Axis(double min, double max, bool time)
		{
			WorldMin = min;
			WorldMax = max;
			IsTime = time;
			Label = "";
			Color = Color.Black;
		}

		// Pixel of a world value on a side running from pixel p0 (WorldMin) to p1 (WorldMax).
		internal float ToPixel(double w, float p0, float p1)
		{
			double span = WorldMax - WorldMin;
			return (float)(p0 + (span == 0 ? 0 : (w - WorldMin) / span) * (p1 - p0));
		}

		// Shifts the range by a pixel distance along a side of the given length.
		internal void Pan(double pixels, float length)
		{
			double d = pixels / length * (WorldMax - WorldMin);
			WorldMin += d;
			WorldMax += d;
		}

		// Scales the range about its middle; f < 1 zooms in.
		internal void Scale(double f)
		{
			double c = (WorldMin + WorldMax) / 2, h = (WorldMax - WorldMin) / 2 * f;
			WorldMin = c - h;
			WorldMax = c + h;
		}

		static readonly int[] hourSteps = { 1, 2, 3, 6, 12, 24, 48, 168, 336, 720 };

		// Tick step in world units: whole hours on time axes, 1, 2 or 5 times a power of ten otherwise.
		internal double Step(float length, float minGap)
		{
			double span = Math.Abs(WorldMax - WorldMin), most = Math.Max(1, length / minGap);
			if (span == 0 || double.IsNaN(span) || double.IsInfinity(span))
				return 0;
			if (IsTime)
			{
				foreach (int h in hourSteps)
					if (span / (h * (double)TimeSpan.TicksPerHour) <= most)
						return h * (double)TimeSpan.TicksPerHour;
				return 0;
			}
			double p = Math.Pow(10, Math.Floor(Math.Log10(span / most)));
			foreach (double m in new double[] { 1, 2, 5, 10 })
				if (span / (m * p) <= most)
					return m * p;
			return 10 * p;
		}

		internal List<double> Ticks(double step)
		{
			List<double> list = new List<double>();
			if (step <= 0)
				return list;
			double lo = Math.Min(WorldMin, WorldMax), hi = Math.Max(WorldMin, WorldMax);
			for (double v = Math.Ceiling(lo / step) * step; v <= hi; v += step)
				list.Add(Math.Round(v / step) * step);
			return list;
		}

		// Time labels give the hour, with the date below on the first tick and at midnight.
		internal string Format(double v, double step, bool first)
		{
			if (!IsTime)
				return v.ToString("0.####");
			DateTime t = new DateTime((long)Math.Max(0, Math.Min(v, DateTime.MaxValue.Ticks)));
			if (step >= TimeSpan.TicksPerDay)
				return t.ToString("d MMM");
			return t.ToString("HH:mm") + (first || t.TimeOfDay == TimeSpan.Zero ? "\n" + t.ToString("d MMM") : "");
		}
	}

	// A data series: OrdinateData against AbscissaData, index by index.
	public abstract class BasePlot
	{
		public string Label { get; set; }
		public DateTime[] AbscissaData { get; set; }
		public double[] OrdinateData { get; set; }
		public Pen Pen { get; set; }
		public Color Color { get { return Pen.Color; } set { Pen.Color = value; } }

		protected BasePlot()
		{
			Label = "";
			Pen = new Pen(Color.Black);
		}

		internal int Count
		{
			get { return AbscissaData == null || OrdinateData == null ? 0 : Math.Min(AbscissaData.Length, OrdinateData.Length); }
		}

		internal static bool Valid(double v)
		{
			return !double.IsNaN(v) && !double.IsInfinity(v);
		}

		// The data extent; 0 to 1 on a side without data.
		internal virtual void Range(out double x0, out double x1, out double y0, out double y1)
		{
			x0 = y0 = double.MaxValue;
			x1 = y1 = double.MinValue;
			for (int i = 0; i < Count; i++)
			{
				x0 = Math.Min(x0, AbscissaData[i].Ticks);
				x1 = Math.Max(x1, AbscissaData[i].Ticks);
				if (Valid(OrdinateData[i]))
				{
					y0 = Math.Min(y0, OrdinateData[i]);
					y1 = Math.Max(y1, OrdinateData[i]);
				}
			}
			if (x0 > x1) { x0 = 0; x1 = 1; }
			if (y0 > y1) { y0 = 0; y1 = 1; }
		}

		internal abstract void Draw(Graphics g, Axis x, Axis y, Rectangle r);

		internal void CopyTo(StringBuilder sb)
		{
			sb.AppendLine(Label);
			for (int i = 0; i < Count; i++)
				sb.AppendLine(AbscissaData[i].ToString("yyyy-MM-dd HH:mm") + "\t" + OrdinateData[i]);
		}
	}

	// Joins the points with the plot's pen; a NaN value breaks the line.
	public class LinePlot : BasePlot
	{
		internal override void Draw(Graphics g, Axis x, Axis y, Rectangle r)
		{
			List<PointF> run = new List<PointF>();
			for (int i = 0; i <= Count; i++)
			{
				if (i < Count && Valid(OrdinateData[i]))
				{
					run.Add(new PointF(x.ToPixel(AbscissaData[i].Ticks, r.Left, r.Right), y.ToPixel(OrdinateData[i], r.Bottom, r.Top)));
					continue;
				}
				if (run.Count > 1)
					g.DrawLines(Pen, run.ToArray());
				run.Clear();
			}
		}
	}

	// One bar per point from zero to the value, as wide as the gap to the next point, centred on it.
	public class HistogramPlot : BasePlot
	{
		public RectangleBrushes.Solid RectangleBrush { get; set; }
		public bool Filled { get; set; }

		internal override void Range(out double x0, out double x1, out double y0, out double y1)
		{
			base.Range(out x0, out x1, out y0, out y1);
			y0 = Math.Min(y0, 0);
			y1 = Math.Max(y1, 0);
		}

		internal override void Draw(Graphics g, Axis x, Axis y, Rectangle r)
		{
			int n = Count;
			using (Brush b = RectangleBrush != null ? RectangleBrush.Create() : new SolidBrush(Color))
				for (int i = 0; i < n; i++)
				{
					if (!Valid(OrdinateData[i]))
						continue;
					long t = AbscissaData[i].Ticks;
					long w = i + 1 < n ? AbscissaData[i + 1].Ticks - t : i > 0 ? t - AbscissaData[i - 1].Ticks : TimeSpan.TicksPerHour;
					float a = x.ToPixel(t - w / 2.0, r.Left, r.Right), c = x.ToPixel(t + w / 2.0, r.Left, r.Right);
					float y0 = y.ToPixel(0, r.Bottom, r.Top), y1 = y.ToPixel(OrdinateData[i], r.Bottom, r.Top);
					RectangleF bar = RectangleF.FromLTRB(Math.Min(a, c), Math.Min(y0, y1), Math.Max(a, c), Math.Max(y0, y1));
					if (Filled)
						g.FillRectangle(b, bar);
					g.DrawRectangle(Pen, bar.X, bar.Y, bar.Width, bar.Height);
				}
		}
	}

	public static class RectangleBrushes
	{
		public class Solid
		{
			readonly Color color;

			internal Solid(Color c)
			{
				color = c;
			}

			public static Solid Blue { get { return new Solid(Color.Blue); } }

			internal Brush Create()
			{
				return new SolidBrush(color);
			}
		}
	}

	// Dotted lines across the plot area at the ticks of the bottom and the left axis.
	public class Grid
	{
		internal void Draw(Graphics g, Axis x, Axis y, Rectangle r, float minGapX, float minGapY)
		{
			using (Pen p = new Pen(Color.LightGray) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dot })
			{
				foreach (double v in x.Ticks(x.Step(r.Width, minGapX)))
				{
					float px = x.ToPixel(v, r.Left, r.Right);
					g.DrawLine(p, px, r.Top, px, r.Bottom);
				}
				if (y != null)
					foreach (double v in y.Ticks(y.Step(r.Height, minGapY)))
					{
						float py = y.ToPixel(v, r.Bottom, r.Top);
						g.DrawLine(p, r.Left, py, r.Right, py);
					}
			}
		}
	}

	// Fixes the pixel column of a y axis, so that charts stacked above each other line up.
	public abstract class AxesConstraint
	{
		internal abstract void Apply(ref int left, ref int right);

		public class AxisPosition : AxesConstraint
		{
			readonly PlotSurface2D.YAxisPosition side;
			readonly int position;

			public AxisPosition(PlotSurface2D.YAxisPosition side, int position)
			{
				this.side = side;
				this.position = position;
			}

			internal override void Apply(ref int left, ref int right)
			{
				if (side == PlotSurface2D.YAxisPosition.Left)
					left = position;
				else
					right = position;
			}
		}
	}
}
