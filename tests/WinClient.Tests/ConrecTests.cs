using WinClient;
using Xunit;

public class ConrecTests
{
	[Fact]
	public void LevelCrossingGivesSegmentsAtTheInterpolatedPlace()
	{
		// Values 0 on the left edge and 4 on the right: level 1 crosses at x = 0.25 all the way up.
		double[,] grid = { { 0, 0 }, { 4, 4 } };
		double[] segments = new Conrec().contour(grid, new double[] { 0, 1 }, new double[] { 0, 1 }, 2, new double[] { 1, 7 });

		Assert.NotEmpty(segments);
		Assert.Equal(0, segments.Length % 5);
		double length = 0;
		for (int i = 0; i < segments.Length; i += 5)
		{
			Assert.Equal(0.25, segments[i], 9);
			Assert.Equal(0.25, segments[i + 2], 9);
			Assert.Equal(1.0, segments[i + 4]);
			length += System.Math.Abs(segments[i + 3] - segments[i + 1]);
		}
		// Level 7 lies above the cell and adds nothing; level 1 covers the cell's height once.
		Assert.Equal(1.0, length, 9);
	}
}
