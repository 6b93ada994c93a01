using System.ComponentModel;

/// <summary>
/// The upload worker the designer creates beside FileTransferDownload. The form sets only the
/// BackgroundWorker flags on it and never starts it, so it adds nothing of its own.
/// </summary>
public class FileTransferUpload : BackgroundWorker
{
}
