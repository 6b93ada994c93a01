// Stands in for the SharpMap library (a small replacement written for this project): the data
// sources of a vector layer. ShapeFile hands the reading of the .shp file to the
// NetTopologySuite.IO.Esri.Shapefile package.
using System.Collections.Generic;
using System.IO;
using SharpMap.Geometries;
using Nts = NetTopologySuite.Geometries;

namespace SharpMap.Data.Providers
{
	/// <summary>What a VectorLayer draws: a source of geometries in world coordinates.</summary>
	public abstract class Provider
	{
		internal abstract IEnumerable<Geometry> GetGeometries();
	}

	/// <summary>Serves the one geometry it wraps, as it is at drawing time.</summary>
	public class GeometryProvider : Provider
	{
		readonly Geometry geometry;

		public GeometryProvider(Geometry geometry)
		{
			this.geometry = geometry;
		}

		internal override IEnumerable<Geometry> GetGeometries()
		{
			if (geometry != null)
				yield return geometry;
		}
	}

	/// <summary>
	/// The polygons of an ESRI shapefile (.shp; the .shx and .dbf files are not needed). The file
	/// is read on first use and then kept. Records of other shape types are skipped. No spatial
	/// index is built, so fileBasedIndex has no effect.
	/// </summary>
	public class ShapeFile : Provider
	{
		readonly string path;
		List<Geometry> polygons;

		public ShapeFile(string filename, bool fileBasedIndex)
		{
			path = filename;
		}

		internal override IEnumerable<Geometry> GetGeometries()
		{
			if (polygons == null)
				polygons = Read(path);
			return polygons;
		}

		static List<Geometry> Read(string path)
		{
			List<Geometry> result = new List<Geometry>();
			using (FileStream stream = File.OpenRead(path))
			using (var reader = NetTopologySuite.IO.Esri.Shp.Shp.OpenRead(stream))
				while (reader.Read())
				{
					Nts.Geometry shape = reader.Geometry;
					for (int i = 0; shape != null && i < shape.NumGeometries; i++)
					{
						Nts.Polygon part = shape.GetGeometryN(i) as Nts.Polygon;
						if (part == null || part.IsEmpty)
							continue;
						Polygon polygon = new Polygon();
						polygon.Rings.Add(Convert(part.ExteriorRing));
						foreach (Nts.LineString hole in part.InteriorRings)
							polygon.Rings.Add(Convert(hole));
						result.Add(polygon);
					}
				}
			return result;
		}

		static Point[] Convert(Nts.LineString ring)
		{
			Point[] points = new Point[ring.NumPoints];
			for (int i = 0; i < points.Length; i++)
				points[i] = new Point(ring.GetCoordinateN(i).X, ring.GetCoordinateN(i).Y);
			return points;
		}
	}
}
