using System.Runtime.InteropServices;

namespace WinClient
{
	/// <summary>
	/// Shortest and longest timer period in milliseconds, as winmm's timeGetDevCaps fills it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct TimerCaps
	{
		public int periodMin;
		public int periodMax;
	}
}
