using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using App.Strings;
using ComponentFactory.Krypton.Navigator;
using WinClient;
using Xunit;
using static FormHarness;

/// <summary>
/// The data map's layers, readout and info balloon on forecast.grb: 5 x 4 points, longitudes -2..2,
/// latitudes 50..47 (north first), point k = 5 * row + column; at time s: U = s - 5 + 0.5k,
/// V = s + 3 - 0.25k (m/s), pressure 100000 + 100s + 37.5k (Pa), rain 0.1(s + 1)k over 6 h.
/// </summary>
public class MapLayersTests
{
	static void OpenForecast(Form1 form)
	{
		SupplyGribMarkers();
		aa.ao.Supply("aaa", "Timestamp");
		Field<KryptonNavigator>(form, "tabControl1").SelectedIndex = 1;
		Call(form, "DoOK", Path.Combine(Data, "forecast.grb"));
		while (Field<System.ComponentModel.BackgroundWorker>(form, "backgroundWorkerDecode").IsBusy)
			Application.DoEvents();
		Application.DoEvents();
	}

	static double K(SharpMap.Geometries.Point p) { return 5 * (50 - p.Y) + p.X + 2; }
	static double U(int s, double k) { return s - 5 + 0.5 * k; }
	static double V(int s, double k) { return s + 3 - 0.25 * k; }
	static double Knots(int s, double k) { return Math.Sqrt(U(s, k) * U(s, k) + V(s, k) * V(s, k)) * 3600 / 1852; }
	static double From(int s, double k) { return (Math.Atan2(-U(s, k), -V(s, k)) * 180 / Math.PI + 360) % 360; }
	static double Hpa(int s, double k) { return (100000 + 100 * s + 37.5 * k) / 100; }
	static double RainPerHour(int s, double k) { return 0.1 * (s + 1) * k / 6; }

	/// <summary>f over the grid cell around p, bilinearly: the readout's rule between grid points.</summary>
	static double Bilinear(Func<double, double> f, SharpMap.Geometries.Point p)
	{
		double c = p.X + 2, r = 50 - p.Y, c0 = Math.Floor(c), r0 = Math.Floor(r), fc = c - c0, fr = r - r0;
		Func<double, double, double> at = (dc, dr) => f(5 * (r0 + dr) + c0 + dc);
		return (1 - fr) * ((1 - fc) * at(0, 0) + fc * at(1, 0)) + fr * ((1 - fc) * at(0, 1) + fc * at(1, 1));
	}

	static SharpMap.Geometries.Point World(Form1 form, Point pixel) { return Field<SharpMap.Map>(form, "exportMap").ImageToWorld(pixel); }

	static Point Pixel(Form1 form, double lon, double lat)
	{
		return Point.Round(Field<SharpMap.Map>(form, "exportMap").WorldToImage(new SharpMap.Geometries.Point(lon, lat)));
	}

	static void Mouse(Control map, string what, Point p)
	{
		typeof(Control).GetMethod("On" + what, Private).Invoke(map, new object[] { new MouseEventArgs(what == "MouseMove" ? MouseButtons.None : MouseButtons.Left, 1, p.X, p.Y, 0) });
	}

	static void Click(Control map, Point p)
	{
		Mouse(map, "MouseMove", p);
		Mouse(map, "MouseDown", p);
		Mouse(map, "MouseUp", p);
	}

	static int[] Pixels(Bitmap bitmap)
	{
		BitmapData data = bitmap.LockBits(new Rectangle(Point.Empty, bitmap.Size), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
		int[] pixels = new int[bitmap.Width * bitmap.Height];
		Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
		bitmap.UnlockBits(data);
		return pixels;
	}

	static int[] Shot(Control map)
	{
		using (Bitmap shot = new Bitmap(map.Width, map.Height))
		{
			map.DrawToBitmap(shot, new Rectangle(Point.Empty, map.Size));
			return Pixels(shot);
		}
	}

	/// <summary>The most opaque pixel of bitmap within 3 px of p.</summary>
	static Color Strongest(Bitmap bitmap, Point p)
	{
		Color best = Color.Transparent;
		for (int x = p.X - 3; x <= p.X + 3; x++)
			for (int y = p.Y - 3; y <= p.Y + 3; y++)
				if (bitmap.GetPixel(x, y).A > best.A)
					best = bitmap.GetPixel(x, y);
		return best;
	}

	static double Number(Form1 form, string label) { return double.Parse(Field<Control>(form, label).Text.Split(' ')[0]); }

	[Fact]
	public void OverlayCheckBoxesHideTheirLayersAndTheLevelBoxSetsTheIsobarStep()
	{
		RunMain(delegate (Form1 form)
		{
			// The level box can be changed before any file is open; the isobars then use its step.
			ComboBox level = Field<ComboBox>(form, "cb_nauticalMile");
			level.SelectedIndex = level.Items.IndexOf("2");
			OpenForecast(form);
			double[] isobars = Field<double[]>(form, "gspValues");
			double[] levels = Enumerable.Range(0, isobars.Length / 5).Select(i => isobars[5 * i + 4]).ToArray();
			Assert.All(levels, l => Assert.Equal(0, l % 2));
			Assert.Contains(levels, l => l % 4 == 2);

			// Rain grows southwards, and the shading shows it so: north row clear, south row shaded.
			Bitmap rain = Field<Bitmap>(form, "cubicPolarStereoBitmap");
			Assert.Equal(0, rain.GetPixel(0, 0).A);
			Assert.True(rain.GetPixel(0, 3).A > 0);

			Control map = Field<Control>(form, "mapBox1");
			Assert.Equal(map.Size, map.ClientSize);
			PointF topLeft = Field<PointF>(form, "imageTopLeft");
			RectangleF extent = new RectangleF(topLeft.X - 1, topLeft.Y - 1, Field<int>(form, "vmirror") + 2, Field<int>(form, "hmirror") + 2);
			foreach (string box in new[] { "currentMenuItem", "gspMenuItem", "cubicPolarStereoMenuItem" })
			{
				// Each box takes away exactly its own layer: only pixels where that layer draws change.
				int[] layer = box == "cubicPolarStereoMenuItem" ? null : Pixels(Field<Bitmap>(form, box == "currentMenuItem" ? "currentBitmap" : "gspBitmap"));
				int[] all = Shot(map);
				Field<CheckBox>(form, box).Checked = false;
				int[] without = Shot(map);
				int[] changed = Enumerable.Range(0, all.Length).Where(i => all[i] != without[i]).ToArray();
				Assert.NotEmpty(changed);
				if (layer != null)
					Assert.All(changed, i => Assert.NotEqual(0, layer[i] >> 24));
				else
					Assert.All(changed, i => Assert.True(extent.Contains(i % map.Width, i / map.Width)));
				Field<CheckBox>(form, box).Checked = true;
			}
		});
	}

	[Fact]
	public void BarbsTakeTheColourOfTheirSpeedBandAndThinningDropsPoints()
	{
		RunMain(delegate (Form1 form)
		{
			OpenForecast(form);
			Bitmap barbs = Field<Bitmap>(form, "currentBitmap");
			for (int k = 0; k < 20; k++)
			{
				// Bands below 3 kn, 3 to 7 and 7 to 12 (speeds here run from 1 to 11.3 kn).
				double knots = Knots(0, k);
				Color band = knots < 3 ? Color.LightSkyBlue : knots < 7 ? Color.DarkCyan : Color.Blue;
				Color drawn = Strongest(barbs, Pixel(form, k % 5 - 2, 50 - k / 5));
				Assert.True(drawn.A > 128 && Math.Abs(drawn.R - band.R) <= 4 && Math.Abs(drawn.G - band.G) <= 4 && Math.Abs(drawn.B - band.B) <= 4, k + ": " + drawn + " for " + knots + " kn");
			}

			// Thinning 3 (the bar counts down from its maximum 5): a point is drawn only 3 grid
			// steps along a row or column from the last one drawn.
			Field<EConTech.Windows.MACUI.MACTrackBar>(form, "tb_Barb_MinLengthPX").Value = 3;
			barbs = Field<Bitmap>(form, "currentBitmap");
			int[] drawnPoints = Enumerable.Range(0, 20).Where(k => Strongest(barbs, Pixel(form, k % 5 - 2, 50 - k / 5)).A > 0).ToArray();
			Assert.Equal(new[] { 0, 3, 15, 18 }, drawnPoints);
		});
	}

	[Fact]
	public void ReadoutShowsTheDataInterpolatedAtTheCursor()
	{
		RunMain(delegate (Form1 form)
		{
			OpenForecast(form);
			foreach (string format in new[] { "yl", "yp", "ys" })
				aa.ao.Supply(format, "0.000");
			aa.ao.Supply("xc", " ");
			aa.ao.Supply("yr", " ");
			aa.ao.Supply("yn", "-");
			Control map = Field<Control>(form, "mapBox1");

			// A point off the middle of the north-west cell (corners k = 0, 1, 5, 6).
			Point cursor = Pixel(form, -1.7, 49.4);
			SharpMap.Geometries.Point at = World(form, cursor);
			Mouse(map, "MouseMove", cursor);
			Assert.Equal(Bilinear(k => Knots(0, k), at), Number(form, "kryptonLabelTransparenz"), 0.01);
			Assert.Equal(Bilinear(k => From(0, k), at), Number(form, "kryptonLabelLayerbreite"), 0.01);
			Assert.Equal(Hpa(0, K(at)), Number(form, "kryptonLabelKarte"), 0.01);
			Assert.Equal(RainPerHour(0, K(at)), Number(form, "kryptonLabelUhrzeit"), 0.01);

			// A point in the south-east cell, nearer its south-west corner.
			cursor = Pixel(form, 1.2, 47.3);
			at = World(form, cursor);
			Mouse(map, "MouseMove", cursor);
			Assert.Equal(Bilinear(k => Knots(0, k), at), Number(form, "kryptonLabelTransparenz"), 0.01);
			Assert.Equal(Hpa(0, K(at)), Number(form, "kryptonLabelKarte"), 0.01);

			// Outside the data the readout shows its placeholders.
			Mouse(map, "MouseMove", new Point(3, 3));
			Assert.Equal("-", Field<Control>(form, "kryptonLabelKarte").Text);
		});
	}

	[Fact]
	public void BalloonShowsThePointsForecastAndHidesOutsideTheData()
	{
		RunMain(delegate (Form1 form)
		{
			OpenForecast(form);
			// The balloon's labels come from the string table resource this build embeds.
			StringCatalog.Supply("ReadText4372", "App.Strings.StringResources");
			Control map = Field<Control>(form, "mapBox1");
			Point cursor = Pixel(form, 0.35, 48.8);
			double k = K(World(form, cursor));

			// While the pan tool is chosen a click moves the map and shows no balloon.
			ToolStripButton pan = Field<ToolStripButton>(form, "toolStripButton2");
			pan.PerformClick();
			Click(map, cursor);
			Assert.Null(Field<Form>(form, "form2"));
			pan.PerformClick();

			Click(map, cursor);
			Form balloon = Field<Form>(form, "form2");
			Assert.True(balloon.Visible);
			Assert.True(Field<bool>(form, "riController"));
			Func<string, double[]> series = name => (double[])balloon.GetType().GetField(name, Private).GetValue(balloon);
			Assert.Equal(Field<DateTime[]>(form, "timestamps"), (DateTime[])balloon.GetType().GetField("m_dtAryTimeStamps", Private).GetValue(balloon));
			for (int s = 0; s < 3; s++)
			{
				Assert.Equal(Knots(s, k), series("m_dblAryTWS")[s], 0.01);
				Assert.Equal(From(s, k), series("m_dblAryTWD")[s], 0.01);
				Assert.Equal(Hpa(s, k), series("m_dblAryMSL")[s], 0.01);
				Assert.Equal(RainPerHour(s, k), series("m_dblAryRain")[s], 0.01);
			}

			// A click outside the data hides the balloon and its mark.
			Click(map, new Point(3, 3));
			Assert.False(balloon.Visible);
			Assert.False(Field<bool>(form, "riController"));

			// The next click inside shows the same balloon again, with the new point's forecast.
			cursor = Pixel(form, -0.6, 47.9);
			Click(map, cursor);
			Assert.Same(balloon, Field<Form>(form, "form2"));
			Assert.True(balloon.Visible);
			Assert.Equal(Hpa(2, K(World(form, cursor))), series("m_dblAryMSL")[2], 0.01);
		});
	}
}
