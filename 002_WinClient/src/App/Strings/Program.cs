/*
 * Starts the client by reading a language setting, setting the UI thread's culture from it, and
 * then running the main form. Exceptions that reach the form's message loop go to a handler. That
 * handler shows a localized message box, appends the exception's details to a log file in the
 * startup folder, and exits the application.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Resources;
using System.Reflection;
using System.Diagnostics;
using System.IO;
using WinClient;

namespace App.Strings
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// Find inställningarna
			Settings sett = new Settings();
			// Läs in språk
			String strLanguage = sett.GetSetting(StringCatalog.ReadText5812(), StringCatalog.ReadText66062()); 
			// A non-empty setting is used as a culture name, and an unknown name throws here,
			// before the error handler is attached.
			if (strLanguage.Length > 0)
				Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(strLanguage);
			else
				Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CurrentCulture;
			// Start stuff
			Application.EnableVisualStyles();
			// This must run before the first window is created, or it throws
			// InvalidOperationException.
			Application.SetCompatibleTextRenderingDefault(false);
			// The handler is attached before Application.Run, and it only receives exceptions
			// raised on the UI thread.
			Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
			Application.Run(new WinClient.Form1());

		}

		// Felhantering från trådar (main form)
		private static void Application_ThreadException(Object sender, ThreadExceptionEventArgs e)
		{
			// Visa felmeddelande
			MessageBox.Show(new ResourceManager(StringCatalog.ReadText4372(), Assembly.GetExecutingAssembly()).GetString(StringCatalog.ReadText3866()),
				new ResourceManager(StringCatalog.ReadText4372(), Assembly.GetExecutingAssembly()).GetString(StringCatalog.ReadText1368()));

			// Öppna fil
			FileStream objFileStream = new FileStream(Application.StartupPath + StringCatalog.ReadText2794(), FileMode.Append, FileAccess.Write, FileShare.Write);
			// FileMode.Append creates the log file if it is missing and adds each report to its
			// end.
			StreamWriter objSteamWriter = new StreamWriter(objFileStream);
			string strNewLine = Environment.NewLine;
			String strExceptionText = StringCatalog.ReadText66062();
			// Only the parts that exist are added, and each is followed by a blank line.
			if (e.Exception.Message != null) strExceptionText += StringCatalog.ReadText5288() + e.Exception.Message + strNewLine + strNewLine;
			if (e.Exception.StackTrace != null) strExceptionText += StringCatalog.ReadText4988() + e.Exception.StackTrace.ToString() + strNewLine + strNewLine;
			if (e.Exception.InnerException != null) strExceptionText += StringCatalog.ReadText4682() + e.Exception.InnerException.ToString() + strNewLine + strNewLine;
			if (e.Exception.TargetSite != null) strExceptionText += StringCatalog.ReadText4302() + e.Exception.TargetSite.ToString() + strNewLine + strNewLine;
			strExceptionText += StringCatalog.ReadText3918() + strNewLine + strNewLine;
			objSteamWriter.Write(strExceptionText);
			// Closing the writer flushes its buffered text to the file before the application
			// exits.
			objSteamWriter.Close();
			objFileStream.Close();
			Application.Exit();

		}

	}
	
}
