// Stands in for the SharpMap library (a small replacement written for this project): the control
// that shows a Map, reports mouse events in world coordinates, pans and zooms in.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SharpMap.Forms
{
	/// <summary>
	/// Draws its Map at its own client size. The rendered image is kept until the view changes
	/// (center, zoom, size, colour or layer count) or Refresh is called, so Invalidate alone only
	/// repaints. The Paint event runs after the map is drawn, so handlers draw on top of it.
	/// </summary>
	public class MapImage : PictureBox
	{
		public enum Tools { None, Pan, ZoomIn }

		public delegate void MouseEventHandler(Geometries.Point worldPos, System.Windows.Forms.MouseEventArgs e);
		public delegate void MapCenterChangedHandler(Geometries.Point center);

		public new event MouseEventHandler MouseDown;
		public new event MouseEventHandler MouseMove;
		public new event MouseEventHandler MouseUp;
		public event MapCenterChangedHandler MapCenterChanged;

		// A ZoomIn click narrows the view to this share of its width; a drag of at least
		// DragPixels in each direction zooms to the dragged box instead.
		const double ZoomInFactor = 0.5;
		const int DragPixels = 5;

		Map map;
		Image rendered;
		string renderedView;
		System.Drawing.Point dragStart, dragNow;
		bool dragging;

		public Tools ActiveTool { get; set; }
		public int QueryLayerIndex { get; set; }

		public Map Map
		{
			get { return map; }
			set
			{
				map = value;
				FitMapToControl();
				Invalidate();
			}
		}

		public override void Refresh()
		{
			renderedView = null;
			base.Refresh();
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			FitMapToControl();
			base.OnSizeChanged(e);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			if (map != null)
			{
				FitMapToControl();
				string view = View();
				if (rendered == null || view != renderedView)
				{
					if (rendered != null)
						rendered.Dispose();
					rendered = map.GetMap();
					renderedView = view;
				}
				if (dragging && ActiveTool == Tools.Pan)
					pe.Graphics.DrawImageUnscaled(rendered, dragNow.X - dragStart.X, dragNow.Y - dragStart.Y);
				else
					pe.Graphics.DrawImageUnscaled(rendered, 0, 0);
			}
			base.OnPaint(pe);
		}

		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button == MouseButtons.Left)
			{
				dragging = true;
				dragStart = dragNow = e.Location;
			}
			if (MouseDown != null)
				MouseDown(ToWorld(e.Location), e);
		}

		protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (dragging)
			{
				dragNow = e.Location;
				if (ActiveTool == Tools.Pan)
					Invalidate();
			}
			if (MouseMove != null)
				MouseMove(ToWorld(e.Location), e);
		}

		protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseUp(e);
			Geometries.Point worldPos = ToWorld(e.Location);
			if (dragging && e.Button == MouseButtons.Left && map != null)
			{
				dragNow = e.Location;
				if (ActiveTool == Tools.Pan)
				{
					// The world point that was under the cursor at the press moves to the release point.
					map.Center = map.ImageToWorld(new PointF(map.Size.Width / 2f - (dragNow.X - dragStart.X),
						map.Size.Height / 2f - (dragNow.Y - dragStart.Y)));
					OnMapCenterChanged();
				}
				else if (ActiveTool == Tools.ZoomIn)
				{
					if (Math.Abs(dragNow.X - dragStart.X) >= DragPixels && Math.Abs(dragNow.Y - dragStart.Y) >= DragPixels)
						map.ZoomToBox(new Geometries.BoundingBox(new System.Collections.Generic.List<Geometries.Geometry>
							{ map.ImageToWorld(dragStart), worldPos }));
					else
					{
						map.Center = worldPos;
						map.Zoom *= ZoomInFactor;
					}
					OnMapCenterChanged();
				}
			}
			dragging = false;
			if (MouseUp != null)
				MouseUp(worldPos, e);
		}

		void OnMapCenterChanged()
		{
			Refresh();
			if (MapCenterChanged != null)
				MapCenterChanged(map.Center);
		}

		Geometries.Point ToWorld(System.Drawing.Point p)
		{
			return map == null ? null : map.ImageToWorld(p);
		}

		void FitMapToControl()
		{
			if (map != null && ClientSize.Width > 0 && ClientSize.Height > 0)
				map.Size = ClientSize;
		}

		// Everything the rendered image depends on apart from layer contents.
		string View()
		{
			return string.Join("|", map.Center == null ? "-" : map.Center.X + ";" + map.Center.Y, map.Zoom, map.Size,
				map.PixelAspectRatio, map.BackColor, map.Layers == null ? -1 : map.Layers.Count, map.MapTransform == null ? "" : string.Join(";", map.MapTransform.Elements));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && rendered != null)
				rendered.Dispose();
			base.Dispose(disposing);
		}
	}
}
