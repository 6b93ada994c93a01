namespace WinClient
{
	/// <summary>
	/// Keys of the images that Form1 reads from its own resources (WinClient.Form1).
	/// </summary>
	public static class WindVizImages
	{
		public const string ImageList = "ImageList";
	}
}
