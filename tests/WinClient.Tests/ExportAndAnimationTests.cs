using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using App.Strings;
using WinClient;
using Xunit;
using static FormHarness;

/// <summary>Job 8: frames exported from forecast.grb (+6/+12/+18 h), played in the animation panel.</summary>
public class ExportAndAnimationTests
{
	static readonly string Folder = Path.DirectorySeparatorChar + "frames" + Guid.NewGuid().ToString("N");

	static void Pump(Func<bool> done)
	{
		Stopwatch watch = Stopwatch.StartNew();
		while (!done())
		{
			Assert.True(watch.ElapsedMilliseconds < 30000, "timed out");
			Application.DoEvents();
			Thread.Sleep(5);
		}
	}

	/// <summary>Opens forecast.grb as the startup test does, with invented values for what export and play read.</summary>
	static Action<Form1> Opened(Action<Form1> check)
	{
		return delegate (Form1 form)
		{
			SupplyGribMarkers();
			foreach (string[] pair in new[] {
				new[] { "aaa", "Timestamp" }, new[] { "aal", "u" }, new[] { "aae", "u" }, new[] { "aam", " " }, new[] { "xc", " " }, new[] { "xd", "h" },
				// settings paths, frame folder, file pattern and name parts, format names, logo key, font
				new[] { "we", "culture" }, new[] { "xx", "format" }, new[] { "xb", "speed" }, new[] { "xk", Folder }, new[] { "xh", Folder + Path.DirectorySeparatorChar },
				new[] { "xi", "*" }, new[] { "xl", "_" }, new[] { "aah", "." }, new[] { "xs", "png" }, new[] { "xt", "bmp" }, new[] { "xu", "gif" }, new[] { "xv", "jpg" },
				new[] { "wl", "ImageList" }, new[] { "aag", "Sans" }, new[] { "xj", "pause" }, new[] { "xm", "VarbtnDownload_2" }, new[] { "xq", "WindModelReady" }, new[] { "xo", "VarlblStatusClear_1" } })
				aa.ao.Supply(pair[0], pair[1]);
			Call(form, "DoOK", Path.Combine(Data, "forecast.grb"));
			Pump(() => !Field<BackgroundWorker>(form, "backgroundWorkerDecode").IsBusy);
			Application.DoEvents();
			typeof(Form1).GetField("saveOutputFileName", Private).SetValue(form, "forecast.grb");
			form.FormClosed += delegate { Clean(); };
			check(form);
		};
	}

	/// <summary>After the form has closed: frames and settings file go.</summary>
	static void Clean()
	{
		if (Directory.Exists(Application.StartupPath + Folder))
			Directory.Delete(Application.StartupPath + Folder, true);
		File.Delete(Application.StartupPath + StringCatalog.ReadText10704());
	}

	/// <summary>Chooses an item of the interval button (-1: none), exports and returns the frames written.</summary>
	static string[] Export(Form1 form, int interval)
	{
		if (interval >= 0)
			Field<ToolStripSplitButton>(form, "toolStripButton_ToolsMenu").DropDownItems[interval].PerformClick();
		Field<ToolStripButton>(form, "toolStripButton3").PerformClick();
		Pump(() => !Field<BackgroundWorker>(form, "BackgroundWorkerImageTransfer").IsBusy);
		return Frames();
	}

	static string[] Frames()
	{
		return Directory.GetFiles(Application.StartupPath + Folder).OrderBy(f => f.Length).ThenBy(f => f).ToArray();
	}

	[Fact]
	public void ExportsFramesAtTheChosenIntervalAndFormatThenPlaysThem()
	{
		RunMain(Opened(delegate (Form1 form)
		{
			Field<WinClient.Settings>(form, "appSettings").PutSetting("format", "gif");
			// 180 minutes over 12 h: the three times and the two half-way frames.
			string[] frames = Export(form, 3);
			Assert.Equal(Enumerable.Range(0, 5).Select(i => "forecast.grb_" + i + ".gif"), frames.Select(Path.GetFileName));
			Bitmap baseMap = Field<Bitmap>(form, "exportBaseBitmap");
			PointF origin = Field<PointF>(form, "exportCubicOrigin");
			Point rain = new Point((int)origin.X + Field<int>(form, "jwidth") / 2, (int)origin.Y + Field<int>(form, "jheight") / 2);
			foreach (string file in frames)
				using (Bitmap frame = new Bitmap(file))
				{
					Assert.Equal(ImageFormat.Gif, frame.RawFormat);
					Assert.Equal(baseMap.Size, frame.Size);
					Assert.NotEqual(baseMap.GetPixel(rain.X, rain.Y), frame.GetPixel(rain.X, rain.Y));
				}
			Assert.False(Field<ToolStripProgressBar>(form, "toolStripProgressBar1").Available);
			Assert.Equal("Download", Field<ToolStripButton>(form, "toolStripButton3").Text);
			Assert.True(Field<ToolStripSplitButton>(form, "timeMenuItem").Enabled);
			Assert.Equal(2, Field<ComponentFactory.Krypton.Navigator.KryptonNavigator>(form, "kryptonNavigatorMapView").SelectedIndex);

			// Play steps through the frames; pause (the play state's text xg is left empty, as the
			// designer's) holds the frame.
			Button play = Field<Button>(form, "myXPButtonpy");
			EConTech.Windows.MACUI.MACTrackBar slider = Field<EConTech.Windows.MACUI.MACTrackBar>(form, "tb_Kartenvorlage");
			Assert.True(play.Enabled);
			play.PerformClick();
			Assert.Equal(4, slider.Maximum);
			Pump(() => slider.Value == 1);
			play.PerformClick();
			Assert.Equal("", play.Text);
			Thread.Sleep(700);
			Application.DoEvents();
			Assert.Equal(1, slider.Value);

			// Faster and slower move the speed and save it.
			for (int i = 0; i < 5; i++)
				Field<Button>(form, "myXPButton4").PerformClick();
			Field<Button>(form, "myXPButton_DRController").PerformClick();
			Assert.Equal(9, new WinClient.Settings().GetSetting("speed", 0));

			// Stop rewinds.
			Field<Button>(form, "myXPButton_wlay").PerformClick();
			Assert.Equal(0, slider.Value);

			// Repeat wraps from the last frame to the first; without it the play ends at the last.
			int wraps = 0, last = 0;
			play.PerformClick();
			Field<aa.af>(form, "sn").progress += delegate (int f) { if (f < last) wraps++; last = f; };
			Pump(() => wraps == 1);
			Field<CheckBox>(form, "checkBoxOption7").Checked = false;
			Pump(() => play.Text == "");
			Assert.Equal(4, slider.Value);
			Assert.Equal(1, wraps);
		}));
	}

	/// <summary>Frames run from the first time to the last inclusive, one per interval.</summary>
	[Fact]
	public void FrameCountFollowsTheIntervalFromFirstToLastTime()
	{
		RunMain(Opened(delegate (Form1 form)
		{
			ToolStripSplitButton time = Field<ToolStripSplitButton>(form, "timeMenuItem");
			// No interval chosen: the data's own (6 h) gives the three times.
			Assert.Equal(3, Export(form, -1).Length);
			// A single time (scan.grb) gives one frame, and stepping through time stays off.
			Call(form, "DoOK", Path.Combine(Data, "scan.grb"));
			Pump(() => !Field<BackgroundWorker>(form, "backgroundWorkerDecode").IsBusy);
			Application.DoEvents();
			Assert.Single(Export(form, -1));
			Assert.False(time.Enabled);

			Call(form, "DoOK", Path.Combine(Data, "forecast.grb"));
			Pump(() => !Field<BackgroundWorker>(form, "backgroundWorkerDecode").IsBusy);
			Application.DoEvents();
			Assert.Equal(25, Export(form, 1).Length);
			// An interval longer than the data still gives the first frame; the older frames go.
			Assert.Equal(new[] { "forecast.grb_0.png" }, Export(form, 6).Select(Path.GetFileName));
			Assert.True(time.Enabled);
		}));
	}

	/// <summary>
	/// Export again while playing: the player stops and lets go of the old frames; a second click
	/// cancels after the frame in progress, and the window is as before the export.
	/// </summary>
	[Fact]
	public void CancelStopsAfterTheFrameInProgressAndPlayerLetsGoOfOldFrames()
	{
		RunMain(Opened(delegate (Form1 form)
		{
			Assert.Equal(5, Export(form, 3).Length);
			Button play = Field<Button>(form, "myXPButtonpy");
			play.PerformClick();
			Assert.Equal("pause", play.Text);

			ToolStripButton export = Field<ToolStripButton>(form, "toolStripButton3");
			export.PerformClick();
			Assert.Equal("", play.Text);
			Assert.Null(Field<aa.af>(form, "sn"));
			Assert.True(Field<ToolStripProgressBar>(form, "toolStripProgressBar1").Available);
			Assert.False(Field<ToolStripSplitButton>(form, "timeMenuItem").Enabled);
			export.PerformClick();
			Pump(() => !Field<BackgroundWorker>(form, "BackgroundWorkerImageTransfer").IsBusy);
			Assert.Single(Frames());
			Assert.Equal("Download", export.Text);
			Assert.False(Field<ToolStripProgressBar>(form, "toolStripProgressBar1").Available);
			Assert.True(Field<ToolStripSplitButton>(form, "timeMenuItem").Enabled);
			// Time for the old player's next step, had it kept running over deleted frames.
			Stopwatch wait = Stopwatch.StartNew();
			Pump(() => wait.ElapsedMilliseconds > 700);
		}));
	}
}
