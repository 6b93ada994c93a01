// Jobs 6 and 7: the area on the search map, the saved areas menu, and the download from the
// forecast service stand-in (stubs/GribServer), whose licence check refuses every machine.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using App.Strings;
using ComponentFactory.Krypton.Navigator;
using WinClient;
using Xunit;
using static FormHarness;
using Point = SharpMap.Geometries.Point;

/// <summary>
/// Each test runs its code inside FormHarness.RunMain on a Form1, reaches its private fields by
/// reflection, and calls Clean at the end.
/// </summary>
public class AreaAndDownloadTests
{
	// Invented values: the area's key, separator, format.
	static void SupplySettingsAndArea()
	{
		Supply("ze", GlobalStrings.KeyRecentCorners, "zf", ";", "yl", "0.000");
	}

	static void Supply(params string[] pairs)
	{
		// Arguments come as key, text pairs. An odd count makes the last pairs[i + 1] out of
		// range.
		for (int i = 0; i < pairs.Length; i += 2)
			aa.ao.Supply(pairs[i], pairs[i + 1]);
	}

	// Answers each modal dialog (a permit in an input box, Yes otherwise) and records its text.
	static List<string> AnswerDialogs()
	{
		List<string> shown = new List<string>();
		// A WinForms timer ticks on the UI thread, so it keeps firing while a modal dialog's
		// message loop holds up the code that opened the dialog.
		System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
		timer.Tick += delegate
		{
			// Takes the last open modal form. With none open, the tick does nothing.
			Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
			if (dialog == null)
				return;
			// Dialog types with a private msgbox_text field report that text. For any other
			// dialog, its caption is recorded.
			System.Reflection.FieldInfo text = dialog.GetType().GetField("msgbox_text", Private);
			shown.Add(text == null ? dialog.Text : (string)text.GetValue(dialog));
			TextBox box = dialog.Controls.OfType<TextBox>().FirstOrDefault();
			if (box == null)
				dialog.DialogResult = DialogResult.Yes;
			else
			{
				box.Text = "123456";
				dialog.AcceptButton.PerformClick();
			}
		};
		// The timer is not stopped here, so it goes on answering dialogs for the rest of the test.
		timer.Start();
		return shown;
	}

	static void Raise(Control control, string method, EventArgs e)
	{
		// Invokes Control's protected On... method by reflection, as if the event had come from
		// the window system.
		typeof(Control).GetMethod(method, Private).Invoke(control, new object[] { e });
	}

	static void Mouse(Control map, int x, int y, params string[] methods)
	{
		foreach (string method in methods)
		{
			Raise(map, method, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
			// Refresh repaints synchronously, so the map's painting runs between the steps of a
			// gesture.
			map.Refresh();
		}
	}

	static void Drag(Control map, int x1, int y1, int x2, int y2)
	{
		Mouse(map, x1, y1, "OnMouseDown");
		// A drag is a press at the start point, then a single move and a release at the end point.
		Mouse(map, x2, y2, "OnMouseMove", "OnMouseUp");
	}

	static void WaitFor(Func<bool> done, [System.Runtime.CompilerServices.CallerLineNumber] int line = 0)
	{
		// Pumps messages while waiting, because the work reports back on the UI thread. It gives
		// up after 20 seconds.
		for (DateTime end = DateTime.Now.AddSeconds(20); !done() && DateTime.Now < end; Thread.Sleep(10))
			Application.DoEvents();
		// The compiler fills line with the caller's line, so a timeout shows which wait failed.
		Assert.True(done(), "still waiting at line " + line);
	}

	static string Text(Form1 form, string key)
	{
		// Texts come from the form's own resource manager, so they match what the form shows in
		// the current UI culture.
		return Field<ResourceManager>(form, "stringResources").GetString(key);
	}

	/// <summary>
	/// Corners writes and reads these boxes in this order.
	/// </summary>
	static readonly string[] CornerBoxes = { "textBoxTimeCatalog", "textBoxLat", "textBoxLon", "tb_ImageTime" };

	// Sets (north, south, west, east) when given, and answers them.
	static string[] Corners(Form1 form, params string[] values)
	{
		for (int i = 0; i < values.Length; i++)
			Field<TextBox>(form, CornerBoxes[i]).Text = values[i];
		return CornerBoxes.Select(n => Field<TextBox>(form, n).Text).ToArray();
	}

	// Removes the settings file, the folders and the downloads beside the program.
	static void Clean(params string[] folders)
	{
		// The settings file path is StartupPath joined with the text ReadText10704 returns.
		// File.Delete does nothing if the file is not there.
		File.Delete(Application.StartupPath + StringCatalog.ReadText10704());
		// Only folders that exist are deleted, the download folder beside the program included.
		foreach (string folder in folders.Concat(new[] { Path.Combine(Application.StartupPath, "download") }).Where(Directory.Exists))
			Directory.Delete(folder, true);
		Array.ForEach(Directory.GetFiles(Application.StartupPath, "subset_*.grb"), File.Delete);
	}

	[Fact]
	public void AreaDragFillsAndStoresTheCornersThenTheMapZoomsAndPans()
	{
		RunMain(delegate (Form1 form)
		{
			SupplySettingsAndArea();
			Control gis = Field<Control>(form, "gis");
			SharpMap.Map map = Field<SharpMap.Map>(form, "gmap");
			// a and b are read before the drag, which may move the view. The boxes get north from
			// a.Y, south from b.Y, west from a.X and east from b.X, each with two decimals.
			Point a = map.ImageToWorld(new PointF(100, 100)), b = map.ImageToWorld(new PointF(200, 160));
			Drag(gis, 100, 100, 200, 160);
			string[] dragged = { a.Y.ToString("0.00"), b.Y.ToString("0.00"), a.X.ToString("0.00"), b.X.ToString("0.00") };
			Assert.Equal(dragged, Corners(form));
			// The stored value is a.X, a.Y, b.X, b.Y in default double format, joined with the
			// supplied ";".
			Assert.Equal(a.X + ";" + a.Y + ";" + b.X + ";" + b.Y, Field<Settings>(form, "appSettings").GetSetting(GlobalStrings.KeyRecentCorners, ""));

			// Typing in a corner box moves the outline; text that is no number leaves it.
			TextBox west = Field<TextBox>(form, "textBoxLon");
			foreach (string typed in new[] { "-30", "-3x" })
			{
				west.Text = typed;
				Raise(west, "OnKeyUp", new KeyEventArgs(Keys.D0));
			}
			Assert.Equal("-30", Field<string[]>(form, "currentCoord_array")[0]);
			gis.Refresh();

			// Menu entry 0 reloads the stored recent corners and replaces the typed west value.
			Field<ToolStripDropDownButton>(form, "tsmiFilters").DropDownItems[0].PerformClick();
			Assert.Equal(dragged, Corners(form));

			// A click without a drag zooms in at the click (not to the area dragged before).
			Field<ToolStripButton>(form, "btnZoomIn").PerformClick();
			// In zoom-in mode a click without a drag multiplies Zoom by 0.7 and centers on the
			// clicked world point, read before the click changes the view.
			double zoom = map.Zoom;
			Point click = map.ImageToWorld(new PointF(300, 200));
			Mouse(gis, 300, 200, "OnMouseDown", "OnMouseUp");
			Func<double[]> view = () => new[] { map.Zoom, map.Center.X, map.Center.Y };
			Assert.Equal(new[] { zoom * 0.7, click.X, click.Y }, view());

			a = map.ImageToWorld(new PointF(100, 100));
			b = map.ImageToWorld(new PointF(300, 150));
			Drag(gis, 100, 100, 300, 150);
			// A zoom drag is expected to set Zoom to the box's world width, with the center at its
			// midpoint.
			Assert.Equal(new[] { b.X - a.X, (a.X + b.X) / 2, (a.Y + b.Y) / 2 }, view());

			Field<ToolStripButton>(form, "toolStripButtonIdentity").PerformClick();
			// The identity button widens the view by half again around the same center.
			Assert.Equal(new[] { (b.X - a.X) * 1.5, (a.X + b.X) / 2, (a.Y + b.Y) / 2 }, view());

			Field<ToolStripButton>(form, "btnPan").PerformClick();
			// Dragging 50 pixels right and 30 down moves the center to the world point that was 50
			// left and 30 up from the image center.
			Point center = map.ImageToWorld(new PointF(map.Size.Width / 2f - 50, map.Size.Height / 2f - 30));
			Drag(gis, 100, 100, 150, 130);
			Assert.Equal(new[] { center.X, center.Y }, view().Skip(1));
			Clean();
		});
	}

	[Fact]
	public void SavedAreaLoadsIntoTheFormAndDeletingOneRenumbersTheRest()
	{
		RunMain(delegate (Form1 form)
		{
			SupplySettingsAndArea();
			ToolStripItemCollection menu = Field<ToolStripDropDownButton>(form, "tsmiFilters").DropDownItems;
			// No recent area yet: the outline stays and the map still paints.
			menu[0].PerformClick();
			Field<Control>(form, "gis").Refresh();

			Settings settings = Field<Settings>(form, "appSettings");
			// Each saved area is a set of keys filter<i><part>, and NoOfFilters says how many
			// areas there are.
			settings.PutSetting("NoOfFilters", 3);
			string[] areas = { "Biscay", "-10;48;-2;43", "ogfi", "Baltic", "10;54;25;66", "nfo", "Channel", "-6;48;2;51", "nfo" };
			for (int i = 1; i <= 3; i++)
			{
				// Per area: name, boxes, Type, grid width 20, grid height 30, and the area's
				// number as ModelName.
				string[] values = { areas[3 * i - 3], areas[3 * i - 2], areas[3 * i - 1], "20", "30", i.ToString() };
				string[] parts = { "name", "boxes", "Type", "ltxt", "otxt", "ModelName" };
				for (int k = 0; k < parts.Length; k++)
					settings.PutSetting("filter" + i + parts[k], values[k]);
			}
			// Only area 1 has a Corners key. It lists two targets, so after loading, the first two
			// target boxes are checked and the third is not.
			settings.PutSetting("filter1Corners", GlobalStrings.Varuconf + "," + GlobalStrings.VarUCfo);
			// CreateMenu is private and builds the menu from these settings. Entry 0 stays the
			// recent-area item, so saved areas start at index 1.
			Call(form, "CreateMenu");

			menu[1].PerformClick();
			// Biscay's boxes -10;48;-2;43 read west, north, east, south, so the corner boxes show
			// 48.00, 43.00, -10.00, -2.00.
			Assert.Equal(new[] { "48.00", "43.00", "-10.00", "-2.00" }, Corners(form));
			Assert.True(Field<RadioButton>(form, "rdoogfi").Checked);
			Assert.Equal(new[] { "20", "30" }, new[] { "cbGridWidth", "cbGridHeight" }.Select(n => Field<ComboBox>(form, n).SelectedItem));
			// ModelName 1 is expected to select index 1.
			Assert.Equal(1, Field<ComboBox>(form, "cbModelType").SelectedIndex);
			Assert.Equal(new[] { true, true, false }, new[] { "rdoTarget_1", "rdoTarget_2", "rdoTarget_3" }.Select(n => Field<CheckBox>(form, n).Checked));

			List<string> shown = AnswerDialogs();
			((ToolStripMenuItem)menu[menu.Count - 1]).DropDownItems[1].PerformClick();
			Assert.Equal(new[] { Text(form, GlobalStrings.ErrorDeleteTarget) + "Baltic" }, shown);
			Assert.Equal(2, settings.GetSetting("NoOfFilters", 0));
			// Area 3 moves down to number 2 with all its keys, ModelName 3 included, and the
			// filter3 keys are gone.
			Assert.Equal(new[] { "Channel", "-6;48;2;51", "3", null }, new[] { "filter2name", "filter2boxes", "filter2ModelName", "filter3name" }.Select(k => settings.GetSetting(k, null)));
			Assert.Equal(new[] { "Biscay", "Channel" }, menu.Cast<ToolStripItem>().Skip(1).Take(2).Select(m => m.Text));
			Clean();
		});
	}

	static string Temp()
	{
		return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
	}

	// Serves a copy of forecast.grb (and any file added later) and points the form at it.
	static GribServer.Server Serve(Form1 form, string folder)
	{
		// The service name is supplied here, so the form's client uses it when it calls the local
		// server.
		StringCatalog.Supply("ReadText8704", "WinClient_GribService_GribService");
		Directory.CreateDirectory(folder);
		File.Copy(Path.Combine(Data, "forecast.grb"), Path.Combine(folder, "forecast.grb"));
		// Port 0 lets the system pick a free port. The probe stops at once so the server can bind
		// that port.
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		// The service client and the form's private baseUrl are both pointed at that port.
		Field<FileTransferDownload>(form, "fileDownloader").WebService.Url = "http://127.0.0.1:" + port + "/GribService.asmx";
		typeof(Form1).GetField("baseUrl", Private).SetValue(form, "http://127.0.0.1:" + port + "/");
		// Callers dispose the returned server in a using block once their work is done.
		return GribServer.Server.Start(port, folder);
	}

	[Fact]
	public void ContactChecksFolderAndAreaThenStopsAtTheLicenceAnswer()
	{
		RunMain(delegate (Form1 form)
		{
			SupplySettingsAndArea();
			string local = Temp(), served = Temp();
			Directory.CreateDirectory(local);
			List<string> shown = AnswerDialogs();
			TextBox folder = Field<TextBox>(form, "tbLocpath");
			Button contact = Field<Button>(form, "btnContactServer");
			using (Serve(form, served))
			{
				// No folder, a missing one (forgotten in the settings too), an area under 0.5 degrees: no server call.
				foreach (string path in new[] { "", Temp() })
				{
					folder.Text = path;
					contact.PerformClick();
				}
				// The missing folder must also be cleared from the stored setting, leaving an
				// empty string.
				Assert.Equal("", Field<Settings>(form, "appSettings").GetSetting(GlobalStrings.KeylocFilePath, null));
				folder.Text = local;
				// North 50.2 and south 50 span 0.2 degrees, under the 0.5 limit, so the server is
				// not called.
				Corners(form, "50.2", "50", "-2", "2");
				contact.PerformClick();

				// The service wants a registration; the permit typed is refused.
				Corners(form, "50", "47", "-2", "2");
				contact.PerformClick();
				// Five dialogs in order: empty folder, missing folder, area too small, the permit
				// box (recorded by its UserTitle caption), and the refusal.
				string[] keys = { GlobalStrings.ErrorLocalPath, GlobalStrings.ErrorLocalPathNOF, GlobalStrings.ErrorGridTooSmall, null, GlobalStrings.MsgRegisterBad };
				Assert.Equal(keys.Select(k => k == null ? GlobalStrings.UserTitle : Text(form, k)), shown);
				// After the refusal the form is idle again: the button reads Connect, every tab is
				// enabled and no files are listed.
				Assert.Equal(Text(form, GlobalStrings.Butt_Connect), contact.Text);
				Assert.All(Field<KryptonNavigator>(form, "tabControl1").Pages, p => Assert.True(p.Enabled));
				Assert.Empty(Field<ListBox>(form, "lstFiles").Items);
			}
			Clean(local, served);
		});
	}

	// What runs once the service has agreed: the worker asks for the subset; the list gets its name.
	static string RequestSubset(Form1 form, string local, string served, bool sessionRunning)
	{
		// Starts the background worker directly, without the contact button or the permit step.
		SupplyGribMarkers();
		string separator = Path.DirectorySeparatorChar.ToString();
		Supply("aaa", "Timestamp", "aal", "u", "aae", "u", "aam", " ", "xc", " ", "xd", "h", "aat", separator, "aau", separator,
			"aok", GlobalStrings.VarbtnDownload_2, "aaw", GlobalStrings.WindModelReady, "aar", GlobalStrings.VarballoonNotReady);
		Directory.CreateDirectory(local);
		Field<TextBox>(form, "tbLocpath").Text = local;
		Corners(form, "50", "47", "-2", "2");
		// sessionRunning puts the contact button's Cancel text on before the worker starts. The
		// two download tests use one state each.
		if (sessionRunning)
			Field<Button>(form, "btnContactServer").Text = Text(form, GlobalStrings.VarbtnCancel);
		Field<BackgroundWorker>(form, "backgroundWorker").RunWorkerAsync();
		ListBox list = Field<ListBox>(form, "lstFiles");
		WaitFor(() => list.Items.Count == 1);
		// The name listed is of the subset the server wrote into served, so this path is what
		// downloads are compared with.
		return Path.Combine(served, (string)list.Items[0]);
	}

	[Fact]
	public void AgreedRequestDownloadsTheSubsetOverHttpChecksItsHashAndOpensIt()
	{
		RunMain(delegate (Form1 form)
		{
			string local = Temp(), served = Temp();
			List<string> status = new List<string>();
			Field<ToolStripStatusLabel>(form, "lblStatus").TextChanged += (s, e) => status.Add(((ToolStripItem)s).Text);
			using (Serve(form, served))
			{
				string subset = RequestSubset(form, local, served, true);
				// ScanStatus turning true signals that the download and its processing are
				// finished.
				WaitFor(() => Field<bool>(form, "ScanStatus"));
				// The one downloaded file must match the served subset byte for byte.
				Assert.Equal(File.ReadAllBytes(subset), File.ReadAllBytes(Directory.GetFiles(local, "2024011506_*.grb").Single()));
				Assert.Equal(form.http_RemoteFileHash, form.http_LocalFileHash);
				Assert.NotEmpty(form.http_LocalFileHash);
				Assert.Contains(status, t => t.StartsWith(Text(form, "VarlblStatusProcessi")));
			}
			Clean(local, served);
		});
	}

	[Fact]
	public void ListedFileDownloadsThroughTheServiceAndCancelKeepsNoPart()
	{
		RunMain(delegate (Form1 form)
		{
			string local = Temp(), served = Temp();
			using (Serve(form, served))
			{
				string subset = RequestSubset(form, local, served, false);
				// With checkBox2 off and chbChunk on, numericUpDown1 must be disabled.
				Field<CheckBox>(form, "checkBox2").Checked = false;
				Field<CheckBox>(form, "chbChunk").Checked = true;
				Assert.False(Field<NumericUpDown>(form, "numericUpDown1").Enabled);
				ListBox list = Field<ListBox>(form, "lstFiles");
				Button download = Field<Button>(form, "btnDownload");
				string idle = download.Text;
				list.SelectedIndex = 0;
				download.PerformClick();
				// The completion handler ends by setting the button back (after the hash balloon).
				WaitFor(() => download.Text == idle);
				Assert.Equal(File.ReadAllBytes(subset), File.ReadAllBytes(Directory.GetFiles(local, "2024011506_*.grb").Single()));

				// A 4 MiB file gives the second click, which cancels, time to arrive before the
				// transfer ends.
				File.WriteAllBytes(Path.Combine(served, "large.bin"), new byte[4 << 20]);
				list.SelectedIndex = list.Items.Add("large.bin");
				download.PerformClick();
				download.PerformClick();
				WaitFor(() => !Field<FileTransferDownload>(form, "fileDownloader").IsBusy);
				// DoEvents lets the completion handler run before the checks that no part is left
				// and the button is back to idle.
				Application.DoEvents();
				Assert.False(File.Exists(Path.Combine(Application.StartupPath, "large.bin")));
				Assert.Equal(idle, download.Text);
			}
			Clean(local, served);
		});
	}
}
