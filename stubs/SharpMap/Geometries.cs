// Stands in for the SharpMap library (a small replacement written for this project): the geometry
// types the client uses. Coordinates are world units (longitude, latitude for SRID 4326).
using System;
using System.Collections.Generic;

namespace SharpMap.Geometries
{
	public abstract class Geometry
	{
		// Widens the running extent by this geometry; false when it has no coordinates.
		internal abstract bool Extend(ref double minX, ref double minY, ref double maxX, ref double maxY);
	}

	public class Point : Geometry
	{
		public double X { get; set; }
		public double Y { get; set; }

		public Point() { }

		public Point(double x, double y)
		{
			X = x;
			Y = y;
		}

		internal override bool Extend(ref double minX, ref double minY, ref double maxX, ref double maxY)
		{
			minX = Math.Min(minX, X); maxX = Math.Max(maxX, X);
			minY = Math.Min(minY, Y); maxY = Math.Max(maxY, Y);
			return true;
		}
	}

	public class Polygon : Geometry
	{
		// The first ring is the outline, any further rings are holes (drawn with the even-odd rule).
		internal readonly List<Point[]> Rings = new List<Point[]>();

		public Polygon() { }

		internal override bool Extend(ref double minX, ref double minY, ref double maxX, ref double maxY)
		{
			bool any = false;
			foreach (Point[] ring in Rings)
				foreach (Point p in ring)
					any |= p.Extend(ref minX, ref minY, ref maxX, ref maxY);
			return any;
		}
	}

	/// <summary>The smallest axis-parallel box around a set of geometries.</summary>
	public class BoundingBox
	{
		internal double MinX = double.PositiveInfinity, MinY = double.PositiveInfinity;
		internal double MaxX = double.NegativeInfinity, MaxY = double.NegativeInfinity;

		public BoundingBox(List<Geometry> objects)
		{
			bool any = false;
			foreach (Geometry g in objects)
				if (g != null)
					any |= g.Extend(ref MinX, ref MinY, ref MaxX, ref MaxY);
			if (!any)
				throw new ArgumentException("No geometry with coordinates to bound.", "objects");
		}

		internal double Width { get { return MaxX - MinX; } }
		internal double Height { get { return MaxY - MinY; } }

		public double GetArea()
		{
			return Width * Height;
		}
	}
}
