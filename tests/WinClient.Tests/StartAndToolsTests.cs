using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using App.Strings;
using WinClient;
using Xunit;
using static FormHarness;

public class StartAndToolsTests
{
	[Fact]
	public void StoredLanguageIsTheUICultureAndAnUnhandledErrorIsShownLoggedAndEndsTheProgram()
	{
		// The program appends its error log beside the executable (the runner, in the test folder).
		string log = Path.Combine(Application.StartupPath, "StartAndToolsTests.log");
		File.WriteAllText(log, "earlier entry" + Environment.NewLine);
		RunMain(delegate (Form1 form)
		{
			Assert.Equal("fr-FR", Thread.CurrentThread.CurrentUICulture.Name);

			// Invented: the project's own string resources with two of their keys for the box, the
			// log file's name and the labels of the log entry.
			StringCatalog.Supply("ReadText4372", "WinClient.GlobalStrings");
			StringCatalog.Supply("ReadText3866", "Butt_Connect");
			StringCatalog.Supply("ReadText1368", "Butt_GroupGrid");
			StringCatalog.Supply("ReadText2794", log.Substring(Application.StartupPath.Length));
			StringCatalog.Supply("ReadText5288", "message:");
			StringCatalog.Supply("ReadText4988", "stack:");
			StringCatalog.Supply("ReadText4682", "inner:");
			StringCatalog.Supply("ReadText4302", "site:");
			StringCatalog.Supply("ReadText3918", "end");
			// The box is closed only when it carries the caption from those resources; otherwise it
			// stays open and Program.Main does not return.
			string caption = new ResourceManager("WinClient.GlobalStrings", typeof(Form1).Assembly).GetString("Butt_GroupGrid");
			System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer();
			closer.Interval = 200;
			closer.Tick += delegate
			{
				foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Text == caption).ToArray())
					box.Close();
			};
			closer.Start();
			// The failure comes in the program's own message loop, in the paint after this check;
			// the form stays open for it.
			bool thrown = false;
			form.Paint += delegate
			{
				if (!thrown && (thrown = true))
					throw new InvalidOperationException("failed here", new IOException("cause"));
			};
			form.FormClosing += delegate (object sender, FormClosingEventArgs e) { e.Cancel = !thrown; };
			form.Invalidate();
		}, "<test><language>fr-FR</language></test>");

		string n = Environment.NewLine;
		string text = File.ReadAllText(log);
		Assert.StartsWith("earlier entry" + n + "message:failed here" + n + n + "stack:", text);
		Assert.Contains(n + n + "inner:System.IO.IOException: cause" + n + n + "site:", text);
		Assert.EndsWith(n + n + "end" + n + n, text);
		// The child runner ran this test too; the first runner removes the log.
		if (Environment.GetEnvironmentVariable("WINCLIENT_TEST_CHILD") == null)
			File.Delete(log);
	}

	[Fact]
	public void AboutBoxTrayBalloonFadeOutAndExitMenu()
	{
		RunMain(delegate (Form1 form)
		{
			// Invented: the project's string resources with three of their keys for the about
			// texts, a format suffix, a balloon text key and title.
			StringCatalog.Supply("ReadText4372", "WinClient.GlobalStrings");
			StringCatalog.Supply("ReadText3522", "Diagram_GridView");
			StringCatalog.Supply("ReadText11202", "Grid_GridStep");
			StringCatalog.Supply("ReadText3458", "pnl_DataGroup");
			StringCatalog.Supply("ReadText10036", " {0}");
			aa.ao.Supply("xo", "VarballoonNotReady");
			aa.ao.Supply("xp", "tray title");
			ResourceManager strings = new ResourceManager("WinClient.GlobalStrings", typeof(Form1).Assembly);

			Field<ToolStripMenuItem>(form, "überToolStripMenuItem").PerformClick();
			AboutBox1 about = Application.OpenForms.OfType<AboutBox1>().Single();
			Func<string, string> text = name => ((Control)typeof(AboutBox1).GetField(name, Private).GetValue(about)).Text;
			Assert.Equal(strings.GetString("Diagram_GridView") + " WinClient", about.Text);
			Assert.Equal(strings.GetString("Grid_GridStep") + " " + typeof(Form1).Assembly.GetName().Version, text("labelVersionText"));
			Assert.Equal(strings.GetString("pnl_DataGroup"), text("textBoxDescription"));
			Assert.Equal(MachineIdentity.FromDrive("/", true), text("labelSerialNumberText"));

			// A cancelled export shows the tray balloon; five seconds later the icon fades out.
			BackgroundWorker export = Field<BackgroundWorker>(form, "BackgroundWorkerImageTransfer");
			diverse.Windows.Forms.NotifyIcon tray = Field<diverse.Windows.Forms.NotifyIcon>(form, "balloonDataready");
			Call(form, "Worker_RunWorkerCompleted", export, new RunWorkerCompletedEventArgs(null, null, true));
			Assert.True(tray.Visible);
			Stopwatch watch = Stopwatch.StartNew();
			while (tray.Visible && watch.ElapsedMilliseconds < 10000)
				Application.DoEvents();
			Assert.False(tray.Visible);
			Assert.InRange(watch.ElapsedMilliseconds, 4500, 7000);

			// Exit while a balloon shows: the window closes and takes the tray icon with it.
			Call(form, "Worker_RunWorkerCompleted", export, new RunWorkerCompletedEventArgs(null, null, true));
			Field<ToolStripMenuItem>(form, "beendenToolStripMenuItem").PerformClick();
			Assert.True(form.IsDisposed);
			Assert.False(tray.Visible);
		});
	}
}
