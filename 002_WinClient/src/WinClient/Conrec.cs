using System;
using System.Collections.Generic;

namespace WinClient
{
	/// <summary>
	/// Contour lines of a gridded field. Each grid cell is split into four triangles around its
	/// centre (the mean of the four corners), and each triangle that a level crosses gives one
	/// straight segment, interpolated linearly along the crossed edges.
	/// </summary>
	public class Conrec
	{
		/// <summary>
		/// Returns the segments for the first levelCount entries of levels, five values each:
		/// x1, y1, x2, y2 and the level. grid[i, j] is the value at x[i], y[j].
		/// </summary>
		public double[] contour(double[,] grid, double[] x, double[] y, int levelCount, double[] levels)
		{
			List<double> segments = new List<double>();
			double[] px = new double[5];
			double[] py = new double[5];
			double[] pv = new double[5];
			for (int i = 0; i < x.Length - 1; i++)
			{
				for (int j = 0; j < y.Length - 1; j++)
				{
					// Corners counter-clockwise from (i, j), then the centre.
					px[0] = x[i]; py[0] = y[j]; pv[0] = grid[i, j];
					px[1] = x[i + 1]; py[1] = y[j]; pv[1] = grid[i + 1, j];
					px[2] = x[i + 1]; py[2] = y[j + 1]; pv[2] = grid[i + 1, j + 1];
					px[3] = x[i]; py[3] = y[j + 1]; pv[3] = grid[i, j + 1];
					px[4] = (px[0] + px[1]) / 2;
					py[4] = (py[0] + py[3]) / 2;
					pv[4] = (pv[0] + pv[1] + pv[2] + pv[3]) / 4;
					double low = Math.Min(Math.Min(pv[0], pv[1]), Math.Min(pv[2], pv[3]));
					double high = Math.Max(Math.Max(pv[0], pv[1]), Math.Max(pv[2], pv[3]));
					for (int k = 0; k < levelCount; k++)
					{
						double level = levels[k];
						if (level < low || level > high)
							continue;
						for (int t = 0; t < 4; t++)
							Triangle(segments, px, py, pv, t, (t + 1) % 4, 4, level);
					}
				}
			}
			return segments.ToArray();
		}

		/// <summary>
		/// Adds the segment where the level crosses triangle a, b, c. A vertex counts as above
		/// when its value is greater than the level, so a crossed triangle has exactly two crossed
		/// edges and a triangle lying flat on the level gives none.
		/// </summary>
		private static void Triangle(List<double> segments, double[] px, double[] py, double[] pv, int a, int b, int c, double level)
		{
			int[] v = { a, b, c };
			int count = 0;
			for (int e = 0; e < 3; e++)
			{
				int p = v[e];
				int q = v[(e + 1) % 3];
				if ((pv[p] > level) == (pv[q] > level))
					continue;
				double f = (level - pv[p]) / (pv[q] - pv[p]);
				segments.Add(px[p] + f * (px[q] - px[p]));
				segments.Add(py[p] + f * (py[q] - py[p]));
				if (++count == 2)
					segments.Add(level);
			}
		}
	}
}
