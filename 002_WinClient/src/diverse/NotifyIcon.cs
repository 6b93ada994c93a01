using System;
using System.ComponentModel;
using System.Drawing;
using diverse.Interop;

namespace diverse.Windows.Forms
{
	/// <summary>
	/// An icon in the system tray that can show a balloon, over the WinForms NotifyIcon.
	/// </summary>
	public class NotifyIcon : Component
	{
		private global::System.Windows.Forms.NotifyIcon icon = new global::System.Windows.Forms.NotifyIcon();

		public NotifyIcon(IContainer container)
		{
			container.Add(this);
		}

		public global::System.Windows.Forms.ContextMenu ContextMenu
		{
			get { return icon.ContextMenu; }
			set { icon.ContextMenu = value; }
		}

		public Icon Icon
		{
			get { return icon.Icon; }
			set { icon.Icon = value; }
		}

		public string Text
		{
			get { return icon.Text; }
			set { icon.Text = value; }
		}

		public bool Visible
		{
			get { return icon.Visible; }
			set { icon.Visible = value; }
		}

		/// <summary>
		/// Shows a balloon for ten seconds.
		/// </summary>
		public void ShowBalloon(BalloonIconStyle style, string text, string title)
		{
			ShowBalloon(style, text, title, 10000);
		}

		public void ShowBalloon(BalloonIconStyle style, string text, string title, int timeout)
		{
			icon.ShowBalloonTip(timeout, title, text, (global::System.Windows.Forms.ToolTipIcon)style);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				icon.Dispose();
			base.Dispose(disposing);
		}
	}
}
