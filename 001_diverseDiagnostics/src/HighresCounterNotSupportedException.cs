using System;

namespace diverse.Diagnostics
{
	/// <summary>
	/// Thrown when the system has no high-resolution performance counter.
	/// </summary>
	public class HighresCounterNotSupportedException : Exception
	{
		public HighresCounterNotSupportedException()
			: base("The high-resolution performance counter is not supported.")
		{
		}
	}
}
