/*
 * Displays a borderless, centered splash window sized to an image file, with one chosen color made
 * see-through. It closes on a mouse click, on Escape or through CloseSplash. StartSplash runs the
 * modal loop on a new thread so the caller keeps working, while ShowModal blocks the caller. The
 * static fields hand the file and color to ShowSplashForm and hold the live instance so another
 * thread can reach it. Dispose clears that instance.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using App.Strings;

namespace diverse.Splasher
{
	public class SplashForm : Form{
		/// <summary>
		/// Win32 constants for SetWindowPos: window insert-after handles and flag bits that are
		/// OR-ed together.
		/// </summary>
		public const int HWND_BOTTOM          = 1;
		protected const int HWND_TOPMOST = -1;
		public const uint SWP_NOSIZE		    = 0x0001;
		public const uint SWP_NOMOVE		    = 0x0002;
		public const uint SWP_SHOWWINDOW	    = 0x0040;

		private static SplashForm splashInstance;

		private static string splashImageFile;

		private static Color splashTransparentColor;

		private Bitmap splashImage;

		private DelegateCloseSplash closeSplashDelegate;

		[DllImport("user32.dll")]
		public static extern bool SetWindowPos(int hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

		public SplashForm(string imageFile, Color col){
			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			TopMost = true;
			// Reading Handle forces the window handle to be created. SetWindowPos then moves the
			// window into the top-most z-order, and the NOSIZE and NOMOVE flags keep its size and
			// position.
			SetWindowPos(Handle.ToInt32(), HWND_TOPMOST, 0, 0, 0, 0, SWP_NOSIZE | SWP_NOMOVE);
			// Pixels in the form's background color become transparent. Together with
			// MakeTransparent below, only the non-keyed parts of the image remain visible.
			TransparencyKey = BackColor;
			KeyUp += new KeyEventHandler(SplashForm_KeyUp);
			Paint += new PaintEventHandler(SplashForm_Paint);
			MouseDown += new MouseEventHandler(SplashForm_MouseDown);
			this.splashImage = new Bitmap(imageFile);
			if (this.splashImage == null) {
				throw new Exception(StringCatalog.ReadText9864() + imageFile);
			}
			this.splashImage.MakeTransparent(col);
			Width = this.splashImage.Width;
			Height = this.splashImage.Height;
			StartPosition = FormStartPosition.CenterScreen;
			this.closeSplashDelegate = new DelegateCloseSplash(CloseAndDispose);
		}

		public static void ShowModal(string imageFile, Color col){
			splashImageFile = imageFile;
			splashTransparentColor = col;
			ShowSplashForm();
		}

		public static void StartSplash(string imageFile, Color col){
			splashImageFile = imageFile;
			splashTransparentColor = col;
			// The new thread runs ShowSplashForm, whose ShowDialog keeps that thread's message
			// loop alive until the form closes.
			Thread splashThread = new Thread(new ThreadStart(ShowSplashForm));
			splashThread.Start();
		}

		public static void CloseSplash(){
			if (splashInstance != null) {
				// Invoke runs CloseAndDispose on the splash thread, which owns the window, and
				// blocks until it finishes; with no live instance, nothing happens.
				splashInstance.Invoke(splashInstance.closeSplashDelegate);
			}
		}

		protected override void Dispose(bool disposing){
			this.splashImage.Dispose();
			base.Dispose(disposing);
			// Clearing the shared reference makes later CloseSplash calls do nothing.
			splashInstance = null;
		}

		private void CloseAndDispose(){
			Close();
			// base.Dispose() dispatches to the Dispose(bool) override, which releases the image
			// and clears splashInstance.
			base.Dispose();
		}

		private static void ShowSplashForm(){
			splashInstance = new SplashForm(splashImageFile, splashTransparentColor);
			splashInstance.TopMost = false;
			splashInstance.ShowDialog();
		}

		private void SplashForm_MouseDown(object sender, MouseEventArgs e){
			CloseAndDispose();
		}

		private void SplashForm_Paint(object sender, PaintEventArgs e){
			e.Graphics.DrawImage(this.splashImage, 0, 0);
		}

		private void SplashForm_KeyUp(object sender, KeyEventArgs e){
			if (e.KeyCode == Keys.Escape) {
				CloseAndDispose();
			}
		}

		private void InitializeComponent(){
			SuspendLayout();
			ClientSize = new Size(292, 266);
			Name = StringCatalog.ReadText8906();
			TopMost = true;
			ResumeLayout(false);
		}
	}
}
