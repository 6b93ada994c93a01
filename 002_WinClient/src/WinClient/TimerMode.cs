namespace WinClient
{
	/// <summary>
	/// How an mmTimer fires; the values are winmm's timeSetEvent flags.
	/// </summary>
	public enum TimerMode
	{
		/// <summary>Fire once (TIME_ONESHOT).</summary>
		OneShot = 0,
		/// <summary>Fire every period (TIME_PERIODIC).</summary>
		Periodic = 1
	}
}
