/*
 * Exercises the map on its own: the mapping between world and image coordinates under zoom, aspect
 * ratio and rotation, box fitting and zoom limits, filling shapefile polygons that have holes, and
 * pan dragging on the image control. Each test builds its own Map, so they share no state. The
 * shapefile test writes its file byte by byte into a private temporary folder and deletes it at
 * the end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using SharpMap;
using SharpMap.Data.Providers;
using SharpMap.Forms;
using SharpMap.Geometries;
using SharpMap.Layers;
using Xunit;
using Point = SharpMap.Geometries.Point;

public class MapTests
{
	[Fact]
	public void ZoomIsTheWorldWidthShownAndImageToWorldInvertsWorldToImage()
	{
		// Zoom 40 over 400 pixels gives 0.1 world units per pixel across, and 0.1 * 1.5 per pixel
		// up. So the point 20 units east and 15 units north of the center lands 200 pixels right
		// and 100 pixels up of the image center, at (400, 0).
		Map map = new Map(new Size(400, 200)) { Zoom = 40, PixelAspectRatio = 1.5, Center = new Point(12.5, -30) };
		AssertAt(200, 100, map.WorldToImage(new Point(12.5, -30)));
		AssertAt(400, 0, map.WorldToImage(new Point(32.5, -30 + 100 * 0.1 * 1.5)));

		// A 30-degree rotation about the image center makes the mapping non-trivial. ImageToWorld
		// must undo it, so each point has to come back to within 0.001.
		map.MapTransform = new Matrix();
		map.MapTransform.RotateAt(30, new PointF(200, 100));
		foreach (Point p in new[] { new Point(3.25, -41.5), new Point(30, -20), new Point(12.5, -30) })
		{
			Point back = map.ImageToWorld(map.WorldToImage(p));
			Assert.Equal(p.X, back.X, 3);
			Assert.Equal(p.Y, back.Y, 3);
		}
	}

	static void AssertAt(float x, float y, PointF p)
	{
		Assert.Equal(x, p.X, 3);
		Assert.Equal(y, p.Y, 3);
	}

	[Fact]
	public void ZoomToBoxFitsTheWholeBoxAndZoomStaysWithinItsLimits()
	{
		// At aspect ratio 2 the height shown is 4/3 of Zoom here. The 10 x 30 box is therefore
		// bound by its height: Zoom 22.5, filling rows 0 to 200, with the west edge near x = 83.
		Map map = new Map(new Size(300, 200)) { PixelAspectRatio = 2 };
		map.ZoomToBox(Box(10, 10, 20, 40));
		Assert.Equal(15, map.Center.X, 9);
		Assert.Equal(25, map.Center.Y, 9);
		Assert.Equal(0f, map.WorldToImage(new Point(10, 40)).Y, 3);
		Assert.Equal(200f, map.WorldToImage(new Point(20, 10)).Y, 3);
		Assert.InRange(map.WorldToImage(new Point(10, 40)).X, 0f, 150f);

		// The wide 60 x 10 box is bound by its width, so Zoom becomes exactly 60.
		map.ZoomToBox(Box(0, 0, 60, 10));
		Assert.Equal(60, map.Zoom, 9);

		map.MinimumZoom = 5;
		map.MaximumZoom = 100;
		// Both ZoomToBox and the Zoom setter clamp. A 1 x 1 box would need a zoom of 1, which
		// rises to 5, and 500 falls to 100.
		map.ZoomToBox(Box(0, 0, 1, 1));
		Assert.Equal(5, map.Zoom);
		map.Zoom = 500;
		Assert.Equal(100, map.Zoom);
	}

	static BoundingBox Box(double x1, double y1, double x2, double y2)
	{
		// The corners are passed as the points (x2, y1) and (x1, y2). Every call here has x1 < x2
		// and y1 < y2.
		return new BoundingBox(new List<Geometry> { new Point(x2, y1), new Point(x1, y2) });
	}

	[Fact]
	public void ShapeFilePolygonsAreFilledWithTheirHolesLeftOpen()
	{
		string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		string shp = Path.Combine(dir, "square.shp");
		try
		{
			WriteShapefile(shp);
			VectorLayer layer = new VectorLayer("countries") { DataSource = new ShapeFile(shp, true) };
			layer.Style.Fill = new SolidBrush(Color.Red);
			// At 0.2 world units per pixel, the 10 x 10 square covers pixels 25 to 75 each way,
			// and its hole covers 40 to 60.
			Map map = new Map(new Size(100, 100)) { BackColor = Color.White, Zoom = 20, Center = new Point(5, 5) };
			map.Layers.Add(layer);
			using (Bitmap image = (Bitmap)map.GetMap())
			{
				Assert.Equal(Color.Red.ToArgb(), image.GetPixel(30, 70).ToArgb());   // world (1, 1), in the outline
				Assert.Equal(Color.White.ToArgb(), image.GetPixel(50, 50).ToArgb()); // world (5, 5), in the hole
				Assert.Equal(Color.White.ToArgb(), image.GetPixel(10, 50).ToArgb()); // world (-3, 5), outside
			}

			// With the layers cleared, the pixel that was red must show only the background.
			map.Layers = null;
			using (Bitmap image = (Bitmap)map.GetMap())
				Assert.Equal(Color.White.ToArgb(), image.GetPixel(30, 70).ToArgb());
		}
		finally
		{
			Directory.Delete(dir, true);
		}
	}

	// One polygon record (a 10 x 10 square, clockwise, with a counter-clockwise 4 x 4 hole) after a
	// null-shape record, laid out as the ESRI shapefile specification gives it.
	static void WriteShapefile(string path)
	{
		// Each ring is five x, y pairs, with the first point repeated at the end.
		double[][] rings = { new double[] { 0, 0, 0, 10, 10, 10, 10, 0, 0, 0 }, new double[] { 3, 3, 7, 3, 7, 7, 3, 7, 3, 3 } };
		// Record content in bytes: 44 for shape type, box and the two counts, then 4 per part
		// index and 16 for each of the 10 points, which gives 212.
		int content = 44 + 4 * rings.Length + 16 * 10;
		using (BinaryWriter w = new BinaryWriter(File.Create(path)))
		{
			// File code 9994, then five zero integers.
			BigEndian(w, 9994);
			for (int i = 0; i < 5; i++)
				w.Write(0);
			// File length in 16-bit words: the 100-byte header, the null record's 8-byte header
			// and 4-byte type, then the polygon record's 8-byte header and 212 bytes, (100 + 12 +
			// 8 + 212) / 2 = 166.
			BigEndian(w, (100 + 8 + 4 + 8 + content) / 2);
			// Version 1000 and shape type 5 are little-endian, unlike the fields before them.
			w.Write(1000);
			w.Write(5);
			// Header box xmin, ymin, xmax, ymax, then zero Z and M ranges.
			foreach (double d in new double[] { 0, 0, 10, 10, 0, 0, 0, 0 })
				w.Write(d);
			// Record 1 has a 2-word content holding only shape type 0. Its geometry is null, so
			// ShapeFile's Read skips it.
			BigEndian(w, 1);
			BigEndian(w, 2);
			w.Write(0);
			BigEndian(w, 2);
			BigEndian(w, content / 2);
			w.Write(5);
			foreach (double d in new double[] { 0, 0, 10, 10 })
				w.Write(d);
			// Part count 2 and point count 10, then the part starts: the outer ring at point 0 and
			// the hole at point 5.
			w.Write(rings.Length);
			w.Write(10);
			w.Write(0);
			w.Write(5);
			foreach (double[] ring in rings)
				foreach (double d in ring)
					w.Write(d);
		}
	}

	static void BigEndian(BinaryWriter w, int value)
	{
		// Shapefile header integers are big-endian, while BinaryWriter writes little-endian, so
		// the bytes are written high byte first.
		w.Write(new[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value });
	}

	/// <summary>
	/// Calls the protected mouse handlers directly, so a drag can be replayed without a window: a
	/// press, one move and a release, all with the left button.
	/// </summary>
	class DraggableMapImage : MapImage
	{
		public void Drag(System.Drawing.Point from, System.Drawing.Point to)
		{
			OnMouseDown(new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, from.X, from.Y, 0));
			OnMouseMove(new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 0, to.X, to.Y, 0));
			OnMouseUp(new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, to.X, to.Y, 0));
		}
	}

	[Fact]
	public void PanDragMovesTheCenterWithTheMouseAndRaisesMapCenterChanged()
	{
		using (DraggableMapImage image = new DraggableMapImage { Size = new Size(200, 100), ActiveTool = MapImage.Tools.Pan })
		{
			// Zoom 20 over 200 pixels is 0.1 units per pixel. The drag goes 50 pixels right and 20
			// up, so the center moves 5 units west and 2 south.
			image.Map = new Map { Zoom = 20, Center = new Point(0, 0) };
			Point reported = null, released = null;
			image.MapCenterChanged += center => reported = center;
			image.MouseUp += (worldPos, e) => released = worldPos;

			image.Drag(new System.Drawing.Point(100, 50), new System.Drawing.Point(150, 30));

			// The handler must receive the map's own Center object.
			Assert.Same(image.Map.Center, reported);
			Assert.Equal(-5, reported.X, 9);
			Assert.Equal(-2, reported.Y, 9);
			Assert.Equal(5, released.X, 9);   // where the release was on the map as it was shown
			Assert.Equal(2, released.Y, 9);
		}
	}
}
