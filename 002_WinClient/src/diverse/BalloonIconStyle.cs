using System;

namespace diverse.Interop
{
	/// <summary>
	/// The icon of a tray balloon; values as System.Windows.Forms.ToolTipIcon's.
	/// </summary>
	public enum BalloonIconStyle
	{
		Info = 1
	}
}
