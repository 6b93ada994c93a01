using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace WinClient
{
	/// <summary>
	/// Rounded rectangles on a Graphics, filled or outlined.
	/// </summary>
	public class ExtendedGraphics
	{
		private Graphics graphics;

		public ExtendedGraphics(Graphics graphics)
		{
			this.graphics = graphics;
		}

		public void FillRoundRectangle(Brush brush, float x, float y, float width, float height, float radius)
		{
			using (GraphicsPath path = RoundRectangle(x, y, width, height, radius))
				graphics.FillPath(brush, path);
		}

		public void DrawRoundRectangle(Pen pen, float x, float y, float width, float height, float radius)
		{
			using (GraphicsPath path = RoundRectangle(x, y, width, height, radius))
				graphics.DrawPath(pen, path);
		}

		/// <summary>
		/// The outline with quarter-circle corners; the radius is capped at half the shorter side.
		/// </summary>
		private static GraphicsPath RoundRectangle(float x, float y, float width, float height, float radius)
		{
			GraphicsPath path = new GraphicsPath();
			float d = Math.Min(2 * radius, Math.Min(width, height));
			if (d <= 0)
			{
				path.AddRectangle(new RectangleF(x, y, width, height));
				return path;
			}
			path.AddArc(x, y, d, d, 180, 90);
			path.AddArc(x + width - d, y, d, d, 270, 90);
			path.AddArc(x + width - d, y + height - d, d, d, 0, 90);
			path.AddArc(x, y + height - d, d, d, 90, 90);
			path.CloseFigure();
			return path;
		}
	}
}
