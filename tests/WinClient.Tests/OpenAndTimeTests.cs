using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App.Strings;
using ComponentFactory.Krypton.Navigator;
using WinClient;
using Xunit;
using static FormHarness;
using Wind = App.Strings.MainForm.posandwindDataout;

/// <summary>
/// Opening GRIB files (the open button, both load passes, the checks on the file) and moving
/// through their forecast times (time menu, arrows, blending between times). The small files,
/// cut from forecast.grb's +6 h records with eccodes: oddwind.grb = U and pressure (grib_copy);
/// narrow.grb = pressure on a 1 x 4 grid (grib_filter: Ni, values); rotated.grb = pressure on a
/// rotated grid, which the decoder leaves out (grib_set gridType); mixedgrid.grb = U and V, and
/// again 90 minutes later on a 9 x 7 grid 0.5 degree apart (grib_filter: P1 in minutes, Ni, Nj,
/// increments, values).
/// </summary>
public class OpenAndTimeTests
{
	static string DataFile(string name)
	{
		return Path.GetFullPath(Path.Combine(Data, name));
	}

	/// <summary>Invented texts for the hidden strings the open and time paths read.</summary>
	static void Supply()
	{
		SupplyGribMarkers();
		aa.ao.Supply("aaa", "Timestamp");
		aa.ao.Supply("aan", "GRIB|*.grb");
		aa.ao.Supply("zz", "folder");
		aa.ao.Supply("aal", "u");
		aa.ao.Supply("aae", "u");
		aa.ao.Supply("aam", " ");
		aa.ao.Supply("xc", "|");
		aa.ao.Supply("aai", "notice");
	}

	/// <summary>
	/// Runs act while a timer hands every modal window that opens (on whichever thread) to answer,
	/// on that window's thread; returns their kinds ("input box" or the type's name) in order.
	/// </summary>
	static List<string> Answering(Action act, Action<Form> answer)
	{
		List<Form> seen = new List<Form>();
		List<string> kinds = new List<string>();
		Timer timer = new Timer();
		timer.Interval = 50;
		timer.Tick += delegate
		{
			foreach (Form modal in Application.OpenForms.Cast<Form>().ToArray())
				if (modal.Modal && !seen.Contains(modal))
				{
					seen.Add(modal);
					kinds.Add(modal.Controls.OfType<TextBox>().Any() ? "input box" : modal.GetType().Name);
					modal.BeginInvoke(new Action(delegate { answer(modal); }));
				}
		};
		timer.Start();
		try
		{
			act();
		}
		finally
		{
			timer.Dispose();
		}
		return kinds;
	}

	static void Press(Form dialog, bool ok)
	{
		IButtonControl button = ok ? dialog.AcceptButton : dialog.CancelButton;
		if (button != null)
			button.PerformClick();
		else
			dialog.Close();
	}

	/// <summary>Opens a file as the file menu does after its dialog, and waits for the background pass.</summary>
	static List<string> Open(Form1 form, string name, Action<Form> answer = null)
	{
		List<string> dialogs = Answering(delegate
		{
			Call(form, "DoOK", DataFile(name));
			while (Field<BackgroundWorker>(form, "backgroundWorkerDecode").IsBusy)
				Application.DoEvents();
			Application.DoEvents();
		}, answer ?? delegate (Form dialog) { Press(dialog, false); });
		if (answer == null)
			Assert.Empty(dialogs);
		return dialogs;
	}

	/// <summary>Moves the time position as a slider would, to a value between two times too.</summary>
	static void Slide(Form1 form, decimal value)
	{
		typeof(Form1).GetField("timeSlider1Value", Private).SetValue(form, value);
		Call(form, "TimeSlider_ValueChanged", value);
	}

	static double[] Speeds(Form1 form)
	{
		return Field<Wind[]>(form, "overviewData1").Select(w => w.tws).ToArray();
	}

	[Fact]
	public void OpenButtonLoadsTheChosenFileFirstTimeFirstThenInFull()
	{
		RunMain(delegate (Form1 form)
		{
			Supply();
			Field<KryptonNavigator>(form, "tabControl1").SelectedIndex = 1;
			List<string> dialogs = Answering(delegate { Field<Button>(form, "button1").PerformClick(); }, delegate (Form dialog)
			{
				ComboBox name = dialog.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown);
				name.Text = DataFile("forecast.grb");
				Press(dialog, true);
			});
			Assert.Equal(new[] { "DialogForm" }, dialogs);

			// The quick pass holds the first time only; the layers are drawn from it at once.
			ToolStripSplitButton times = Field<ToolStripSplitButton>(form, "timeMenuItem");
			Assert.Single(times.DropDownItems);
			Assert.False(times.Enabled);
			Assert.False(Field<bool>(form, "ScanStatus"));
			Assert.Equal(DataFile("forecast.grb"), Field<ToolStripStatusLabel>(form, "lblStatus").Text);
			Assert.Equal("forecast.grb", Field<string>(form, "saveOutputFileName"));
			Assert.NotEqual(-1, Field<int>(form, "CurrentIndex"));

			while (Field<BackgroundWorker>(form, "backgroundWorkerDecode").IsBusy)
				Application.DoEvents();
			Application.DoEvents();
			Assert.Equal(3, times.DropDownItems.Count);
			Assert.True(times.Enabled);
			Assert.True(Field<bool>(form, "ScanStatus"));
			// The interval label: hours, separator, unit text (no resource for an invented key), separator.
			Assert.Equal("6||", Field<ToolStripButton>(form, "toolStripButtonCenter").Text);
		});
	}

	[Fact]
	public void RefusedFilesShowTheirMessageAndLeaveTheOpenForecastAsItWas()
	{
		RunMain(delegate (Form1 form)
		{
			Supply();
			Open(form, "forecast.grb");
			// A 1-point-wide grid and a file without a record to decode are refused with a message;
			// for the unpaired wind component the user declines to go on.
			foreach (string name in new[] { "narrow.grb", "rotated.grb", "oddwind.grb" })
			{
				List<string> dialogs = Open(form, name, delegate (Form dialog) { Press(dialog, false); });
				Assert.Equal(new[] { name == "oddwind.grb" ? "input box" : "MessageBoxForm" }, dialogs);
				Assert.Equal(DataFile("forecast.grb"), Field<ToolStripStatusLabel>(form, "lblStatus").Text);
			}

			// The forecast still steps and redraws its wind.
			form.Width += 20;
			Field<ToolStripButton>(form, "btnNext").PerformClick();
			Assert.Equal(1m, Field<decimal>(form, "timeSlider1Value"));
			Assert.Equal(3, Field<ToolStripSplitButton>(form, "timeMenuItem").DropDownItems.Count);
			Assert.NotEqual(-1, Field<int>(form, "CurrentIndex"));
			Assert.Equal(20, Speeds(form).Length);
		});
	}

	[Fact]
	public void AnUnpairedWindComponentIsAskedAboutInBothPassesAndLoadsWhenConfirmed()
	{
		RunMain(delegate (Form1 form)
		{
			Supply();
			List<string> dialogs = Open(form, "oddwind.grb", delegate (Form dialog) { Press(dialog, true); });
			Assert.Equal(new[] { "input box", "input box" }, dialogs);
			Assert.True(Field<bool>(form, "ScanStatus"));
			Assert.Equal(DataFile("oddwind.grb"), Field<ToolStripStatusLabel>(form, "lblStatus").Text);
			// No wind layer without its V, and with one time no interval and no time navigation.
			Assert.Equal(-1, Field<int>(form, "CurrentIndex"));
			Assert.False(Field<ToolStripSplitButton>(form, "timeMenuItem").Enabled);
		});
	}

	[Fact]
	public void TimeMenuAndArrowsMoveThroughTheTimesAndStopAtTheEnds()
	{
		RunMain(delegate (Form1 form)
		{
			Supply();
			Open(form, "forecast.grb");
			ToolStripSplitButton times = Field<ToolStripSplitButton>(form, "timeMenuItem");
			ToolStripButton previous = Field<ToolStripButton>(form, "btnPrevious");
			ToolStripButton next = Field<ToolStripButton>(form, "btnNext");
			double[] first = Speeds(form);

			times.DropDownItems[2].PerformClick();
			Assert.Equal(2m, Field<decimal>(form, "timeSlider1Value"));
			Assert.Equal(new DateTime(2024, 1, 16, 0, 0, 0).ToString("u"), times.Text);
			Assert.True(((ToolStripMenuItem)times.DropDownItems[2]).Checked);
			Assert.False(next.Enabled);
			Assert.True(previous.Enabled);
			Assert.NotEqual(first, Speeds(form));

			previous.PerformClick();
			previous.PerformClick();
			Assert.Equal(0m, Field<decimal>(form, "timeSlider1Value"));
			Assert.Equal(first, Speeds(form));
			Assert.False(previous.Enabled);
			Assert.True(next.Enabled);
			previous.PerformClick();
			Assert.Equal(0m, Field<decimal>(form, "timeSlider1Value"));
		});
	}

	[Fact]
	public void BetweenTwoTimesTheWindIsBlendedAndTheNoticeShowsOnceUntilItIsSwitchedOff()
	{
		RunMain(delegate (Form1 form)
		{
			Supply();
			string settingsFile = Application.StartupPath + StringCatalog.ReadText10704();
			try
			{
				Open(form, "forecast.grb");
				double[] first = Speeds(form);
				Field<ToolStripButton>(form, "btnNext").PerformClick();
				double[] second = Speeds(form);
				bool tick = false;
				Action<Form> answer = delegate (Form notice)
				{
					notice.Controls.OfType<CheckBox>().Single().Checked = tick;
					Press(notice, true);
				};

				Assert.Single(Answering(delegate { Slide(form, 0.5m); }, answer));
				double[] blended = Speeds(form);
				for (int i = 0; i < blended.Length; i++)
					Assert.Equal((first[i] + second[i]) / 2, blended[i], 6);
				Assert.True(((ToolStripMenuItem)Field<ToolStripSplitButton>(form, "timeMenuItem").DropDownItems[0]).Checked);
				// Redrawing (here after a resize) shows the same blend, it does not blend again.
				form.Width += 20;
				Assert.Equal(blended, Speeds(form));

				// Once per opened file, and again for the next file while not switched off.
				Assert.Empty(Answering(delegate { Slide(form, 1.5m); }, answer));
				Open(form, "forecast.grb");
				tick = true;
				Assert.Single(Answering(delegate { Slide(form, 0.5m); }, answer));
				Open(form, "forecast.grb");
				Assert.Empty(Answering(delegate { Slide(form, 0.5m); }, answer));
				Assert.Equal(1, Field<Settings>(form, "appSettings").GetSetting("notice", 0));
			}
			finally
			{
				System.IO.File.Delete(settingsFile);
			}
		});
	}

	[Fact]
	public void BetweenTimesOnDifferentGridsTheTimeMovesOnToTheNextTime()
	{
		RunMain(delegate (Form1 form)
		{
			Supply();
			Open(form, "mixedgrid.grb");
			// Its times are 1 h 30 min apart: hours, separator, unit text, separator, minutes.
			Assert.Equal("1||30", Field<ToolStripButton>(form, "toolStripButtonCenter").Text);
			Assert.Empty(Answering(delegate { Slide(form, 0.5m); }, delegate (Form notice) { Press(notice, true); }));
			Assert.Equal(1m, Field<decimal>(form, "timeSlider1Value"));
			Assert.True(((ToolStripMenuItem)Field<ToolStripSplitButton>(form, "timeMenuItem").DropDownItems[1]).Checked);
			Assert.Equal(63, Speeds(form).Length);
		});
	}
}
