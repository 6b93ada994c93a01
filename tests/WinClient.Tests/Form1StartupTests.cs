using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using App.Strings;
using ComponentFactory.Krypton.Navigator;
using WinClient;
using Xunit;

public class Form1StartupTests
{
	const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
	static readonly string Bin = Path.GetDirectoryName(typeof(Form1StartupTests).Assembly.Location);

	static T Field<T>(Form1 form, string name)
	{
		return (T)typeof(Form1).GetField(name, Private).GetValue(form);
	}

	[Fact]
	public void MainShowsForm1WithItsControlsAndBoundHandlers()
	{
		RunMain("MainShowsForm1WithItsControlsAndBoundHandlers", delegate (Form1 form)
		{
			// The search map paints its countries layer (an error in a paint handler surfaces here).
			Field<Control>(form, "gis").Refresh();
			// Every designer component is there (the web client and the balloon come later).
			string[] missing = typeof(Form1).GetFields(Private)
				.Where(f => typeof(System.ComponentModel.Component).IsAssignableFrom(f.FieldType) && f.GetValue(form) == null)
				.Select(f => f.Name).ToArray();
			Assert.Equal(new[] { "webClient", "form2" }, missing);

			// Load ran through its binding, and clicks and changes reach their handlers.
			Assert.Equal(0, Field<ComboBox>(form, "cbModelType").SelectedIndex);
			Field<ToolStripButton>(form, "btnZoomIn").PerformClick();
			Assert.Equal("zoom_in", Field<object>(form, "stat").ToString());
			Field<CheckBox>(form, "cb_Color").Checked = true;
			Assert.False(Field<RadioButton>(form, "rdonfo").Enabled);
			Field<KryptonNavigator>(form, "tabControl1").SelectedIndex = 1;
			Assert.Equal(1, Field<KryptonNavigator>(form, "kryptonNavigatorMapView").SelectedIndex);
			Field<Control>(form, "mapBox1").Refresh();
		});
	}

	/// <summary>forecast.grb: 5 x 4 points, three times 6 h apart, wind, pressure and rain.</summary>
	[Fact]
	public void OpenedForecastDrawsItsLayersAndStepsThroughItsTimes()
	{
		RunMain("OpenedForecastDrawsItsLayersAndStepsThroughItsTimes", delegate (Form1 form)
		{
			// GRIB edition 1 section markers, as the format fixes them; the inventory is sorted on
			// its time field; invented time formats, separators and an empty default name.
			MethodInfo supply = typeof(StringTable).GetMethod("Supply", BindingFlags.Static | BindingFlags.NonPublic);
			supply.Invoke(null, new object[] { "ReadSegment970", "GRIB" });
			supply.Invoke(null, new object[] { "ReadSegment772", "7777" });
			aa.ao.Supply("aaa", "Timestamp");
			aa.ao.Supply("aal", "u");
			aa.ao.Supply("aae", "u");
			aa.ao.Supply("aaf", "");
			aa.ao.Supply("aam", " ");
			aa.ao.Supply("xc", " ");
			aa.ao.Supply("xd", "h");
			aa.ao.Supply("vy", "");
			Field<KryptonNavigator>(form, "tabControl1").SelectedIndex = 1;
			typeof(Form1).GetMethod("DoOK", Private, null, new[] { typeof(string) }, null)
				.Invoke(form, new object[] { Path.Combine(Bin, "..", "..", "..", "..", "AppStrings.Tests", "data", "forecast.grb") });
			while (Field<System.ComponentModel.BackgroundWorker>(form, "backgroundWorkerDecode").IsBusy)
				Application.DoEvents();
			Application.DoEvents();

			Assert.True(Field<bool>(form, "ScanStatus"));
			ToolStripSplitButton times = Field<ToolStripSplitButton>(form, "timeMenuItem");
			Assert.Equal(3, times.DropDownItems.Count);
			Assert.Equal(360, Field<int>(form, "checkedlistboxindex1"));
			Bitmap barbs = Field<Bitmap>(form, "currentBitmap");
			Assert.Contains(Enumerable.Range(0, barbs.Width * barbs.Height), i => barbs.GetPixel(i % barbs.Width, i / barbs.Width).A > 0);
			Assert.NotEmpty(Field<double[]>(form, "gspValues"));
			Assert.Equal(new Size(5, 4), Field<Bitmap>(form, "cubicPolarStereoBitmap").Size);
			Field<Control>(form, "mapBox1").Refresh();

			Field<ToolStripButton>(form, "btnNext").PerformClick();
			Assert.Equal(1m, Field<decimal>(form, "timeSlider1Value"));
			Assert.Equal(new DateTime(2024, 1, 15, 18, 0, 0).ToString("u"), times.Text);
			Assert.True(((ToolStripMenuItem)times.DropDownItems[1]).Checked);
		});
	}

	/// <summary>
	/// Runs Program.Main until Form1 is shown and idle, hands it to check, then closes it. The
	/// program finds its map data beside the running executable, so when the test runner's folder
	/// has none, the test runs again in a runner started from a folder that links the runner's
	/// files and the built maps.
	/// </summary>
	static void RunMain(string test, Action<Form1> check)
	{
		if (!Directory.Exists(Path.Combine(Application.StartupPath, "maps")))
		{
			Assert.True(Directory.Exists(Path.Combine(Bin, "maps")));
			string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			try
			{
				foreach (string file in Directory.GetFiles(Application.StartupPath))
					Link(file, Path.Combine(folder, Path.GetFileName(file)));
				Link(Path.Combine(Bin, "maps"), Path.Combine(folder, "maps"));
				string runner = Path.Combine(folder, Path.GetFileName(Environment.GetCommandLineArgs()[0]));
				ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + runner + "\" \"" + typeof(Form1StartupTests).Assembly.Location
					+ "\" -noshadow -method Form1StartupTests." + test);
				start.UseShellExecute = false;
				start.RedirectStandardOutput = true;
				System.Text.StringBuilder output = new System.Text.StringBuilder();
				using (Process child = Process.Start(start))
				{
					child.OutputDataReceived += delegate (object sender, DataReceivedEventArgs e) { lock (output) output.AppendLine(e.Data); };
					child.BeginOutputReadLine();
					bool exited = child.WaitForExit(120000);
					if (!exited)
						child.Kill();
					child.WaitForExit();
					lock (output)
						Assert.True(exited && child.ExitCode == 0, output.ToString());
				}
			}
			finally
			{
				Directory.Delete(folder, true);
			}
			return;
		}

		// Invented values for the hidden strings Program.Main's path reads: a settings file that
		// does not exist, the document used instead, its root path, the language setting, the
		// image key, and the settings property name the base URL is read through.
		StringCatalog.Supply("ReadText10704", Path.DirectorySeparatorChar + Guid.NewGuid().ToString("N") + ".xml");
		StringCatalog.Supply("ReadText10504", "<test/>");
		StringCatalog.Supply("ReadText10014", "/test/");
		StringCatalog.Supply("ReadText5812", "language");
		StringCatalog.Supply("ReadText66062", "");
		StringCatalog.Supply("ReadText5342", "no image");
		StringCatalog.Supply("ReadText4608", "BaseUrl");

		Exception failure = null;
		bool checkedForm = false;
		Thread ui = new Thread(delegate ()
		{
			EventHandler idle = null;
			idle = delegate
			{
				Application.Idle -= idle;
				try
				{
					Form1 form = Application.OpenForms.OfType<Form1>().Single();
					Assert.True(form.Visible);
					check(form);
					checkedForm = true;
				}
				catch (Exception e)
				{
					failure = e;
				}
				foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
					form.Close();
			};
			Application.Idle += idle;
			typeof(Form1).Assembly.GetType("App.Strings.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
		});
		ui.SetApartmentState(ApartmentState.STA);
		ui.IsBackground = true;
		ui.Start();
		Assert.True(ui.Join(60000), "Program.Main did not return");
		if (failure != null)
			throw new Exception("check failed", failure);
		Assert.True(checkedForm);
	}

	static void Link(string target, string link)
	{
		using (Process ln = Process.Start("ln", "-s \"" + target + "\" \"" + link + "\""))
			ln.WaitForExit();
	}
}
