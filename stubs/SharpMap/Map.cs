// Stands in for the SharpMap library (a small replacement written for this project): the map, a
// view onto world coordinates with layers drawn into an image.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using SharpMap.Geometries;
using SharpMap.Layers;

namespace SharpMap
{
	/// <summary>
	/// Zoom is the width of world shown across Size.Width pixels; a pixel is PixelAspectRatio times
	/// as tall (in world units) as it is wide. Center sits in the middle of the image, world y grows
	/// upwards, image y downwards. MapTransform is then applied to image coordinates.
	/// </summary>
	public class Map
	{
		double zoom = 1;

		public Map() : this(new Size(640, 480)) { }

		public Map(Size size)
		{
			Size = size;
			Center = new Geometries.Point(0, 0);
			Layers = new Collection<VectorLayer>();
			MapTransform = new Matrix();
			MinimumZoom = 0;
			MaximumZoom = double.MaxValue;
			PixelAspectRatio = 1;
			BackColor = Color.Transparent;
		}

		public Size Size { get; set; }
		/// <summary>May be null: the view is then centred on the world origin.</summary>
		public Geometries.Point Center { get; set; }
		/// <summary>May be null: the map then draws its background only.</summary>
		public Collection<VectorLayer> Layers { get; set; }
		public Matrix MapTransform { get; set; }
		public double MinimumZoom { get; set; }
		public double MaximumZoom { get; set; }
		public double PixelAspectRatio { get; set; }
		public Color BackColor { get; set; }

		/// <summary>Visible world width, held within MinimumZoom..MaximumZoom.</summary>
		public double Zoom
		{
			get { return zoom; }
			set { zoom = Math.Max(MinimumZoom, Math.Min(MaximumZoom, value)); }
		}

		double PixelWidth { get { return zoom / Size.Width; } }
		double PixelHeight { get { return PixelWidth * PixelAspectRatio; } }
		double CenterX { get { return Center == null ? 0 : Center.X; } }
		double CenterY { get { return Center == null ? 0 : Center.Y; } }

		public PointF WorldToImage(Geometries.Point p)
		{
			PointF[] pt = { new PointF((float)((p.X - CenterX) / PixelWidth + Size.Width / 2.0),
				(float)((CenterY - p.Y) / PixelHeight + Size.Height / 2.0)) };
			if (MapTransform != null && !MapTransform.IsIdentity)
				MapTransform.TransformPoints(pt);
			return pt[0];
		}

		public Geometries.Point ImageToWorld(PointF p)
		{
			if (MapTransform != null && !MapTransform.IsIdentity)
			{
				PointF[] pt = { p };
				using (Matrix inverse = MapTransform.Clone())
				{
					inverse.Invert();
					inverse.TransformPoints(pt);
				}
				p = pt[0];
			}
			return new Geometries.Point(CenterX + (p.X - Size.Width / 2.0) * PixelWidth,
				CenterY - (p.Y - Size.Height / 2.0) * PixelHeight);
		}

		/// <summary>Centres on the box and zooms so that all of it is visible.</summary>
		public void ZoomToBox(BoundingBox box)
		{
			Center = new Geometries.Point((box.MinX + box.MaxX) / 2, (box.MinY + box.MaxY) / 2);
			Zoom = Math.Max(box.Width, box.Height * Size.Width / (Size.Height * PixelAspectRatio));
		}

		/// <summary>Renders the background and every layer, first layer at the bottom.</summary>
		public Image GetMap()
		{
			Bitmap image = new Bitmap(Math.Max(1, Size.Width), Math.Max(1, Size.Height));
			using (Graphics g = Graphics.FromImage(image))
			{
				g.Clear(BackColor);
				if (Layers != null)
					foreach (VectorLayer layer in Layers)
						if (layer != null)
							layer.Render(g, this);
			}
			return image;
		}
	}
}
