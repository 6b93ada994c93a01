using System;
using System.ComponentModel;
using System.IO;
using System.Resources;
using System.Security.Cryptography;
using WinClient;
using WinClient.GribService;

/// <summary>
/// Downloads RemoteFileName through the web service, chunk by chunk, into LocalSaveFolder under the
/// same name. Progress is reported per chunk with the bytes received so far as user state. A
/// cancelled or failed download deletes the part already written. The result is the text telling
/// whether the saved file's hash equals the service's.
/// </summary>
public class FileTransferDownload : BackgroundWorker
{
	const int MinChunkSize = 4096, MaxChunkSize = 1 << 20;
	GribService webService;

	public string RemoteFileName;
	public string LocalSaveFolder;

	/// <summary>Doubles the chunk after a chunk faster than half a second, halves it after one slower than two.</summary>
	public bool AutoSetChunkSize;

	/// <summary>The service proxy, made on first use so that creating the component reads no setting.</summary>
	public GribService WebService
	{
		get
		{
			if (webService == null)
				webService = new GribService();
			return webService;
		}
		set { webService = value; }
	}

	protected override void OnDoWork(DoWorkEventArgs e)
	{
		string path = Path.Combine(LocalSaveFolder, RemoteFileName);
		long size = WebService.GetFileSize(RemoteFileName);
		int chunkSize = 65536;
		bool complete = false;
		try
		{
			using (FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write))
			{
				while (stream.Position < size)
				{
					if (CancellationPending)
					{
						e.Cancel = true;
						return;
					}
					DateTime start = DateTime.UtcNow;
					byte[] chunk = WebService.DownloadChunk(RemoteFileName, stream.Position, chunkSize);
					if (chunk.Length == 0)
						throw new EndOfStreamException(RemoteFileName);
					stream.Write(chunk, 0, chunk.Length);
					double milliseconds = (DateTime.UtcNow - start).TotalMilliseconds;
					if (AutoSetChunkSize && milliseconds < 500)
						chunkSize = Math.Min(MaxChunkSize, chunkSize * 2);
					else if (AutoSetChunkSize && milliseconds > 2000)
						chunkSize = Math.Max(MinChunkSize, chunkSize / 2);
					if (WorkerReportsProgress)
						ReportProgress((int)(stream.Position * 100 / size), stream.Position);
				}
			}
			complete = true;
			using (FileStream stream = File.OpenRead(path))
			using (SHA1 sha1 = SHA1.Create())
				e.Result = new ResourceManager("WinClient.GlobalStrings", typeof(FileTransferDownload).Assembly).GetString(
					BitConverter.ToString(sha1.ComputeHash(stream)) == WebService.CheckFileHash(RemoteFileName) ? GlobalStrings.VarBrocFileChecksumOK : GlobalStrings.VarballoonFileChecksumBad);
		}
		finally
		{
			if (!complete)
				File.Delete(path);
		}
	}
}
