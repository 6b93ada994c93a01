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
using static FormHarness;

public class Form1StartupTests
{
	[Fact]
	public void MainShowsForm1WithItsControlsAndBoundHandlers()
	{
		RunMain(delegate (Form1 form)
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
		RunMain(delegate (Form1 form)
		{
			// GRIB edition 1 section markers; the inventory is sorted on its time field; invented
			// time formats, separators and an empty default name.
			SupplyGribMarkers();
			aa.ao.Supply("aaa", "Timestamp");
			aa.ao.Supply("aal", "u");
			aa.ao.Supply("aae", "u");
			aa.ao.Supply("aaf", "");
			aa.ao.Supply("aam", " ");
			aa.ao.Supply("xc", " ");
			aa.ao.Supply("xd", "h");
			aa.ao.Supply("vy", "");
			Field<KryptonNavigator>(form, "tabControl1").SelectedIndex = 1;
			Call(form, "DoOK", Path.Combine(Data, "forecast.grb"));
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

}
