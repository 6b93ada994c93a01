using System.Runtime.InteropServices;

namespace diverse.Interop
{
	/// <summary>
	/// The kernel32 high-resolution counter functions; each returns non-zero on success.
	/// </summary>
	public class Win32
	{
		[DllImport("kernel32.dll")]
		public static extern short QueryPerformanceFrequency(ref long frequency);

		[DllImport("kernel32.dll")]
		public static extern short QueryPerformanceCounter(ref long count);
	}
}
