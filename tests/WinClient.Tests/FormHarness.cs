using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using App.Strings;
using WinClient;
using Xunit;

/// <summary>Starts the program as Program.Main does and reaches into Form1 for the tests.</summary>
static class FormHarness
{
	public const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
	public static readonly string Bin = Path.GetDirectoryName(typeof(FormHarness).Assembly.Location);
	public static readonly string Data = Path.Combine(Bin, "..", "..", "..", "..", "AppStrings.Tests", "data");

	public static T Field<T>(Form1 form, string name)
	{
		return (T)typeof(Form1).GetField(name, Private).GetValue(form);
	}

	public static object Call(Form1 form, string method, params object[] args)
	{
		return typeof(Form1).GetMethod(method, Private, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(form, args);
	}

	/// <summary>The GRIB edition 1 section markers, as the format fixes them.</summary>
	public static void SupplyGribMarkers()
	{
		MethodInfo supply = typeof(StringTable).GetMethod("Supply", BindingFlags.Static | BindingFlags.NonPublic);
		supply.Invoke(null, new object[] { "ReadSegment970", "GRIB" });
		supply.Invoke(null, new object[] { "ReadSegment772", "7777" });
	}

	/// <summary>
	/// Runs Program.Main until Form1 is shown and idle, hands it to check, then closes it. The
	/// program finds its map data beside the running executable, so .ci/run starts the test runner
	/// from the test assembly's folder. Each run has a process of its own: the calling test runs
	/// again in a child runner, as a program starts once. settings is the settings document the
	/// program reads (under the root path /test/).
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void RunMain(Action<Form1> check, string settings = "<test/>")
	{
		Assert.True(Directory.Exists(Path.Combine(Application.StartupPath, "maps")), "run the test runner from the test folder");
		if (Environment.GetEnvironmentVariable("WINCLIENT_TEST_CHILD") == null)
		{
			MethodBase test = new StackFrame(1).GetMethod();
			ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Environment.GetCommandLineArgs()[0] + "\" \"" + typeof(FormHarness).Assembly.Location
				+ "\" -noshadow -noappdomain -method " + test.DeclaringType.FullName + "." + test.Name);
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			start.EnvironmentVariables["WINCLIENT_TEST_CHILD"] = "1";
			// A home of its own, so no state of an earlier run (Mono keeps its file dialog's last
			// folder there) reaches this one.
			string home = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(home);
			start.EnvironmentVariables["HOME"] = home;
			using (Process child = Process.Start(start))
			{
				System.Threading.Tasks.Task<string> output = child.StandardOutput.ReadToEndAsync();
				bool exited = child.WaitForExit(300000);
				if (!exited)
					child.Kill();
				Directory.Delete(home, true);
				Assert.True(exited && child.ExitCode == 0, output.Result);
			}
			return;
		}

		// Invented values for the hidden strings Program.Main's path reads: a settings file that
		// does not exist, the document used instead, its root path and the markup that adds a
		// setting to it, the language setting, the image key, and the settings property name the
		// base URL is read through.
		StringCatalog.Supply("ReadText10704", Path.DirectorySeparatorChar + Guid.NewGuid().ToString("N") + ".xml");
		StringCatalog.Supply("ReadText10504", settings);
		StringCatalog.Supply("ReadText10014", "test/");
		StringCatalog.Supply("ReadText9746", "test");
		StringCatalog.Supply("ReadText9578", "<");
		StringCatalog.Supply("ReadText9558", "></");
		StringCatalog.Supply("ReadText9424", ">");
		StringCatalog.Supply("ReadText9422", "/");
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
}
