// The GribService proxy and FileTransferDownload against the forecast service stand-in
// (stubs/GribServer), which serves a copy of 003's test GRIB files (tests/AppStrings.Tests/data).
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using App.Strings;
using WinClient;
using WinClient.GribService;
using Xunit;

/// <summary>
/// xUnit builds a new instance for each test and disposes it after, so every test gets its own
/// copied folder, its own server and its own proxy, and files written by one test never reach
/// another.
/// </summary>
public class GribServiceTests : IDisposable
{
	static readonly string DataFolder = FormHarness.Data;
	readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
	readonly GribServer.Server server;
	readonly GribService service;

	public GribServiceTests()
	{
		// The Settings indexer's key must name the URL property; the URL itself is the stand-in's.
		StringCatalog.Supply("ReadText8704", "WinClient_GribService_GribService");
		Directory.CreateDirectory(folder);
		// Only the .grb files are copied, and the server serves from this copy, so files a test
		// adds or downloads stay out of the shared data folder.
		foreach (string file in Directory.GetFiles(DataFolder, "*.grb"))
			File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
		// Binding to port 0 makes the system pick a free port; the listener is stopped again so
		// the server can bind that port itself.
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		server = GribServer.Server.Start(port, folder);
		service = new GribService();
		service.Url = "http://127.0.0.1:" + port + "/GribService.asmx";
	}

	public void Dispose()
	{
		// The server is stopped before the folder it serves from is deleted.
		server.Dispose();
		Directory.Delete(folder, true);
	}

	[Fact]
	public void SubsetHoldsTheNamedModelInsideTheBoxAndAnEmptyBoxGivesNone()
	{
		// The GRIB edition 1 section markers, as the format fixes them.
		MethodInfo supply = typeof(StringTable).GetMethod("Supply", BindingFlags.Static | BindingFlags.NonPublic);
		supply.Invoke(null, new object[] { "ReadSegment970", "GRIB" });
		supply.Invoke(null, new object[] { "ReadSegment772", "7777" });
		// The returned name is a file the server wrote into the served folder, which is why it is
		// decoded from there.
		string name = service.RequestGribFileSubset(48, -1, 49, 1, 0.5, 2, 3, "forecast");
		GribDecoder.RecordCollection records = new GribDecoder.RecordCollection();
		new GribDecoder().v(ref records, Path.Combine(folder, name));
		// forecast.grb has 12 messages on 47..50 N, 2 W..2 E; scan.grb (not named) would add one.
		Assert.Equal(12, records.Records.Length);
		// forecast.grb has 1-degree spacing, 5 columns over -2..2 and 4 rows over 47..50, so the
		// box 48..49 by -1..1 keeps columns -1, 0 and 1 and rows 48 and 49, which gives 3 by 2.
		foreach (GribDecoder.Gribrecord record in records.Records)
		{
			Assert.Equal(3, record.GridWidth);
			Assert.Equal(2, record.GridHeight);
			Assert.All(record.thedata, p => { Assert.InRange(p.latitude, 48, 49); Assert.InRange(p.longitude, -1, 1); });
		}
		// A box at 10..20 does not overlap 47..50 N or 2 W..2 E in either order of its corners, so
		// no file is made.
		Assert.Equal(GlobalStrings.ResultNone, service.RequestGribFileSubset_limitsize(10, 10, 20, 20, 2, 3, "forecast", 1));
	}

	[Fact]
	public void RemoteHashEqualsTheFormsLocalHash()
	{
		// GetUninitializedObject skips Form1's constructor, so no window or controls are created;
		// SuppressFinalize keeps the finalizer from running on that half-built object.
		Form1 form = (Form1)FormatterServices.GetUninitializedObject(typeof(Form1));
		GC.SuppressFinalize(form);
		form.http_LocalFilePath = Path.Combine(folder, "forecast.grb");
		// ComputeLocalFileHash reads http_LocalFilePath and stores its result in
		// http_LocalFileHash.
		typeof(Form1).GetMethod("ComputeLocalFileHash", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
		Assert.Equal(form.http_LocalFileHash, service.CheckFileHash("forecast.grb"));
		Assert.NotEqual(form.http_LocalFileHash, service.CheckFileHash("scan.grb"));
	}

	[Fact]
	public void ModelRunTimeIsTheFilesReferenceTime()
	{
		Assert.Equal("2024011506", service.GetModelRunTime());
	}

	[Fact]
	public void ChunkedDownloadEqualsTheServedFileAndCancelLeavesNoFile()
	{
		// The seeded Random gives the same 150000 bytes on every run, and any chunk that is lost,
		// repeated or out of place changes the content.
		byte[] bytes = new byte[150000];
		new Random(1).NextBytes(bytes);
		File.WriteAllBytes(Path.Combine(folder, "large.bin"), bytes);
		string target = Path.Combine(folder, "saved");
		Directory.CreateDirectory(target);
		FileTransferDownload download = new FileTransferDownload { WebService = service, RemoteFileName = "large.bin", LocalSaveFolder = target, WorkerReportsProgress = true, WorkerSupportsCancellation = true };
		RunWorkerCompletedEventArgs completed = null;
		bool reportedAll = false;
		// An AutoResetEvent clears itself after each WaitOne, so the same event serves both runs.
		AutoResetEvent done = new AutoResetEvent(false);
		// ORing keeps the flag true once any report reaches 100, whatever arrives after it.
		download.ProgressChanged += (s, e) => reportedAll |= e.ProgressPercentage == 100;
		download.RunWorkerCompleted += (s, e) => { completed = e; done.Set(); };
		download.RunWorkerAsync();
		Assert.True(done.WaitOne(30000));
		Assert.Null(completed.Error);
		Assert.Equal(bytes, File.ReadAllBytes(Path.Combine(target, "large.bin")));
		// With no synchronization context, progress reports run on pool threads and can arrive
		// after completion, so the flag is polled instead of checked once.
		Assert.True(SpinWait.SpinUntil(() => reportedAll, 5000));

		download.RunWorkerAsync();
		// Cancelling right after the start also removes large.bin, including the copy saved by the
		// first run.
		download.CancelAsync();
		Assert.True(done.WaitOne(30000));
		Assert.True(completed.Cancelled);
		Assert.False(File.Exists(Path.Combine(target, "large.bin")));
	}

	[Fact]
	public void EveryMachineNeedsRegistrationAndRegistrationIsRefused()
	{
		Assert.Equal(GlobalStrings.LogDescriptUC, service.Server_Live("C-1234", "1.0.0.0"));
		Assert.Equal(GlobalStrings.RegisterRefused, service.register("123456", "C-1234"));
		// The refused registration leaves the machine as unregistered as it was before.
		Assert.Equal(GlobalStrings.LogDescriptUC, service.Server_Live("C-1234", "1.0.0.0"));
	}
}
