// Stands in for the SharpMap library (a small replacement written for this project): the vector
// layer, its style and the drawing of its polygons.
using System.Drawing;
using System.Drawing.Drawing2D;
using SharpMap.Data.Providers;
using SharpMap.Geometries;

namespace SharpMap.Styles
{
	public class VectorStyle
	{
		public Brush Fill { get; set; }
		public Pen Outline { get; set; }
		/// <summary>The outline is drawn only when this is set.</summary>
		public bool EnableOutline { get; set; }

		public VectorStyle()
		{
			Fill = Brushes.LightGray;
			Outline = Pens.Black;
		}
	}
}

namespace SharpMap.Layers
{
	public class VectorLayer
	{
		readonly string name;

		public VectorLayer(string layername)
		{
			name = layername;
			Style = new Styles.VectorStyle();
		}

		public Provider DataSource { get; set; }
		public int SRID { get; set; }
		public Styles.VectorStyle Style { get; set; }

		internal void Render(Graphics g, Map map)
		{
			if (DataSource == null || Style == null)
				return;
			foreach (Geometry geometry in DataSource.GetGeometries())
			{
				Polygon polygon = geometry as Polygon;
				if (polygon != null)
					Rendering.VectorRenderer.DrawPolygon(g, polygon, Style, map);
			}
		}
	}
}

namespace SharpMap.Rendering
{
	internal static class VectorRenderer
	{
		internal static void DrawPolygon(Graphics g, Polygon polygon, Styles.VectorStyle style, Map map)
		{
			using (GraphicsPath path = new GraphicsPath(FillMode.Alternate))
			{
				foreach (Geometries.Point[] ring in polygon.Rings)
				{
					if (ring.Length < 3)
						continue;
					PointF[] points = new PointF[ring.Length];
					for (int i = 0; i < ring.Length; i++)
						points[i] = map.WorldToImage(ring[i]);
					path.AddPolygon(points);
				}
				if (path.PointCount == 0)
					return;
				if (style.Fill != null)
					g.FillPath(style.Fill, path);
				if (style.EnableOutline && style.Outline != null)
					g.DrawPath(style.Outline, path);
			}
		}
	}
}

// 002 imports these namespaces (Form1.cs, Form1.2.cs) but uses no type from them; the markers
// keep the using directives valid.
namespace SharpMap.Data { internal static class NamespaceMarker { } }
namespace SharpMap.Rendering.Thematics { internal static class NamespaceMarker { } }
namespace SharpMap.Rendering.Decoration { internal static class NamespaceMarker { } }
