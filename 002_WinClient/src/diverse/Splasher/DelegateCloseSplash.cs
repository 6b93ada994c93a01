namespace diverse.Splasher
{
	/// <summary>
	/// Closes the splash form on its own thread (see SplashForm.CloseSplash).
	/// </summary>
	public delegate void DelegateCloseSplash();
}
