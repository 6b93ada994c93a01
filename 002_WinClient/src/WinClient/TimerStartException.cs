using System;

namespace WinClient
{
	/// <summary>
	/// Represents an exception in a Multimedia timer.
	/// </summary>
	public class TimerStartException : System.ApplicationException
	{
		/// <summary>
		/// Constructor with an error message.
		/// </summary>
		/// <param name="message">message describing the exception</param>
		public TimerStartException(string message) : base(message) {}
	}
}
