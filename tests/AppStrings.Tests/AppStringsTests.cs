// data/*.grb were made with eccodes' grib_filter from its sample regular_ll_sfc_grib1.tmpl, one
// message per run (cat-ed together), each run setting table2Version=3; Ni=5; Nj=4; 1-degree
// i/jDirectionIncrementInDegrees; dataDate=20240115; dataTime=600; and values={...} for k = 0..19:
// forecast.grb, for s = 0, 1, 2: latitudes 50..47, longitudes -2..2, indicatorOfUnitOfTimeRange=1,
//   indicatorOfParameter=33 and 34 (indicatorOfTypeOfLevel=105; level=10; P1=6s+6; bitsPerValue=16):
//   s-5+0.5k and s+3-0.25k; 2 (indicatorOfTypeOfLevel=102; level=0; P1=6s+6; bitsPerValue=16):
//   100000+100s+37.5k; 61 (indicatorOfTypeOfLevel=1; timeRangeIndicator=4; P1=6s; P2=6s+6; then
//   changeDecimalPrecision=1): 0.1(s+1)k.
// scan.grb: 11 (indicatorOfTypeOfLevel=105; level=2), jScansPositively=1, latitudes 47..50,
//   indicatorOfUnitOfTimeRange=10 (3 hours); P1=2; bitsPerValue=16; bitmapPresent=1;
//   missingValue=9999: 270+0.5k, with 9999 (missing) at k=7.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using App.Strings;
using Xunit;

public class AppStringsTests
{
	/// <summary>
	/// The GRIB files are read from a data folder beside the test assembly, so they have to be in
	/// the build output.
	/// </summary>
	static readonly string DataFolder = Path.Combine(Path.GetDirectoryName(typeof(AppStringsTests).Assembly.Location), "data");
	/// <summary>
	/// The valid time of step s = 0: the messages' reference time plus P1 = 6 hours. Each later
	/// step adds 6 hours.
	/// </summary>
	static readonly DateTime FirstTime = new DateTime(2024, 1, 15, 12, 0, 0);

	/// <summary>
	/// xUnit builds a new instance for each test, so both keys are supplied before every test,
	/// whatever order the tests run in.
	/// </summary>
	public AppStringsTests()
	{
		// The GRIB edition 1 section markers, as the format fixes them.
		StringTable.Supply("ReadSegment970", "GRIB");
		StringTable.Supply("ReadSegment772", "7777");
	}

	/// <summary>
	/// Decodes into a fresh RecordCollection and returns its Records. quick selects w, otherwise v.
	/// The tests expect w to keep 4 of forecast.grb's 12 messages and v all 12.
	/// </summary>
	static GribDecoder.Gribrecord[] Load(string path, bool quick)
	{
		GribDecoder.RecordCollection records = new GribDecoder.RecordCollection();
		if (quick)
			new GribDecoder().w(ref records, path);
		else
			new GribDecoder().v(ref records, path);
		return records.Records;
	}

	static void AssertPoint(GribDecoder.Datapoint point, float latitude, float longitude)
	{
		Assert.Equal(latitude, point.latitude, 4);
		Assert.Equal(longitude, point.longitude, 4);
	}

	/// <summary>
	/// index % 4 picks the parameter and index / 4 the step s, as in the file's recipe. For
	/// example, index 6 is parameter 2 at s = 1, so its value at k = 4 must be 100000 + 100 + 150 =
	/// 100250.
	/// </summary>
	static void AssertForecastRecord(GribDecoder.Gribrecord record, int index)
	{
		int s = index / 4;
		Assert.Equal(new[] { 33, 34, 2, 61 }[index % 4], record.parameter);
		Assert.Equal(new[] { 10, 10, 0, 0 }[index % 4], record.height);
		Assert.Equal(5, record.GridWidth);
		Assert.Equal(4, record.GridHeight);
		Assert.Equal(20, record.thedata.Length);
		// Points run row by row from the north-west corner. Index 1 is one degree east of index 0,
		// index 5 starts the next row one degree south, and index 19 is the south-east corner.
		AssertPoint(record.thedata[0], 50, -2);
		AssertPoint(record.thedata[1], 50, -1);
		AssertPoint(record.thedata[5], 49, -2);
		AssertPoint(record.thedata[19], 47, 2);
		for (int k = 0; k < 20; k++)
		{
			// All four recipes are computed for step s, but only the one for this record's
			// parameter is compared.
			double[] expected = { s - 5 + 0.5 * k, s + 3 - 0.25 * k, 100000 + 100 * s + 37.5 * k, 0.1 * (s + 1) * k };
			// The 0.02 margin absorbs the rounding of 16-bit packing.
			Assert.InRange(record.thedata[k].zdata - expected[index % 4], -0.02, 0.02);
		}
	}

	[Fact]
	public void FullLoadDecodesEveryMessage()
	{
		GribDecoder.Gribrecord[] records = Load(Path.Combine(DataFolder, "forecast.grb"), false);
		// Three steps of four messages each give 12 records, in file order.
		Assert.Equal(12, records.Length);
		for (int r = 0; r < records.Length; r++)
			AssertForecastRecord(records[r], r);
	}

	[Theory]
	[InlineData("en-US")]
	[InlineData("de-DE")]
	[InlineData("th-TH")]
	[InlineData("ar-SA")]
	public void TimestampsReadBackOnAnyCultureAndAccumulationsGiveTheirHours(string culture)
	{
		CultureInfo saved = Thread.CurrentThread.CurrentCulture;
		// The string timestamp is written and parsed under each culture. de-DE changes the date
		// order, while th-TH and ar-SA default to non-Gregorian calendars.
		Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
		try
		{
			GribDecoder.Gribrecord[] records = Load(Path.Combine(DataFolder, "forecast.grb"), false);
			for (int r = 0; r < records.Length; r++)
			{
				// Convert.ToDateTime parses with the current culture, so every record must read
				// back as the valid time of its step, r / 4.
				Assert.Equal(FirstTime.AddHours(6 * (r / 4)), Convert.ToDateTime(records[r].timestamp));
				// Only parameter 61 carries a range, from P1 = 6s to P2 = 6s + 6, so its timespan
				// is 6 hours. All others have 0.
				Assert.Equal(records[r].parameter == 61 ? 6 : 0, records[r].timespan);
			}
		}
		finally
		{
			// Restored in finally so that a failed assertion cannot leave the culture on the
			// thread for later tests.
			Thread.CurrentThread.CurrentCulture = saved;
		}
	}

	[Fact]
	public void QuickPassDecodesOnlyTheFirstForecastTime()
	{
		GribDecoder.Gribrecord[] records = Load(Path.Combine(DataFolder, "forecast.grb"), true);
		// The quick pass still decodes its four records in full; only the later steps are dropped.
		Assert.Equal(4, records.Length);
		for (int r = 0; r < records.Length; r++)
		{
			AssertForecastRecord(records[r], r);
			Assert.Equal(FirstTime, Convert.ToDateTime(records[r].timestamp));
		}
	}

	[Fact]
	public void SouthToNorthScanWithBitmapAndThreeHourUnit()
	{
		// scan.grb holds one message. Assert.Single checks that and returns it.
		GribDecoder.Gribrecord record = Assert.Single(Load(Path.Combine(DataFolder, "scan.grb"), false));
		Assert.Equal(11, record.parameter);
		Assert.Equal(2, record.height);
		// P1 = 2 in a 3-hour unit is 6 hours, the same valid time as forecast.grb's first step.
		Assert.Equal(FirstTime, Convert.ToDateTime(record.timestamp));
		// With jScansPositively set, rows run south to north: index 0 is at 47 degrees and index 5
		// one degree north of it.
		AssertPoint(record.thedata[0], 47, -2);
		AssertPoint(record.thedata[5], 48, -2);
		AssertPoint(record.thedata[19], 50, 2);
		// The bitmap marks k = 7 as missing, and that point must come back as NaN.
		Assert.True(float.IsNaN(record.thedata[7].zdata));
		for (int k = 0; k < 20; k++)
			if (k != 7)
				Assert.InRange(record.thedata[k].zdata - (270 + 0.5 * k), -0.001, 0.001);
	}

	[Fact]
	public void MessagesAreFoundOnlyAfterTheStartMarker()
	{
		string path = Path.GetTempFileName();
		try
		{
			// The text contains the end marker but no start marker, so no message may be found in
			// it.
			byte[] text = System.Text.Encoding.ASCII.GetBytes("no forecast in here 7777\n");
			File.WriteAllBytes(path, text);
			Assert.Empty(Load(path, false));
			// The single-argument overload of v must find nothing as well.
			Assert.Empty(new GribDecoder().v(path));
			// Prepending the text shifts every message. All 12 must still be found after it, and
			// the last one is checked in full.
			File.WriteAllBytes(path, text.Concat(File.ReadAllBytes(Path.Combine(DataFolder, "forecast.grb"))).ToArray());
			GribDecoder.Gribrecord[] records = Load(path, false);
			Assert.Equal(12, records.Length);
			AssertForecastRecord(records[11], 11);
		}
		finally
		{
			File.Delete(path);
		}
	}

	[Fact]
	public void BuildWindDataGivesKnotsAndTheDirectionTheWindComesFrom()
	{
		// Records 0 and 1 are parameters 33 and 34, the u and v wind components at step 0.
		// BuildWindData fills wind through ref, one entry per grid point.
		GribDecoder.Gribrecord[] records = Load(Path.Combine(DataFolder, "forecast.grb"), true);
		MainForm.posandwindDataout[] wind = null;
		using (MainForm form = new MainForm())
			form.BuildWindData(records[0], records[1], ref wind);
		Assert.Equal(20, wind.Length);
		for (int k = 0; k < 20; k++)
		{
			double u = records[0].thedata[k].zdata, v = records[1].thedata[k].zdata;
			Assert.Equal(records[0].thedata[k].longitude, wind[k].position.X);
			Assert.Equal(records[0].thedata[k].latitude, wind[k].position.Y);
			// Speed is the length of (u, v) times 1.943844. At k = 0, u = -5 and v = 3, so the
			// speed is sqrt(34) * 1.943844, about 11.33.
			Assert.Equal(Math.Sqrt(u * u + v * v) * 1.943844, wind[k].tws, 4);
			// Direction is taken from the reversed vector, so it is where the wind comes from,
			// folded into 0 to 360 degrees. For u = -5, v = 3 it is atan2(5, -3), about 120.96.
			Assert.Equal((Math.Atan2(-u, -v) * 180 / Math.PI + 360) % 360, wind[k].twd, 3);
		}
	}

	/// <summary>
	/// Unlike twd, this is the bearing the vector (u, v) points to, clockwise from north. (1, 1)
	/// gives 45 and (-1, 1) gives -45 + 360 = 315, so all four quadrants and three axes are
	/// covered.
	/// </summary>
	[Theory]
	[InlineData(1, 1, 45)]
	[InlineData(1, -1, 135)]
	[InlineData(-1, -1, 225)]
	[InlineData(-1, 1, 315)]
	[InlineData(1, 0, 90)]
	[InlineData(-1, 0, 270)]
	[InlineData(0, -1, 180)]
	public void ComputeBearingRestoresTheQuadrant(double u, double v, double bearing)
	{
		using (MainForm form = new MainForm())
			Assert.Equal(bearing, form.ComputeBearing(u, v), 9);
	}

	/// <summary>
	/// A second element type for RecordSorter with a string key, so that the ci flag can be tried.
	/// The sorter is given the type and the key names as text.
	/// </summary>
	public struct Named
	{
		public string Name;
		public int Recnum;
		public Named(string name, int recnum) { Name = name; Recnum = recnum; }
	}

	[Fact]
	public void RecordSorterUsesEachKeyInTurn()
	{
		DateTime t = FirstTime;
		// Timestamp ascending, then Parameter descending. At t, record 1 (33) comes before record
		// 2 (2). At t + 6 h, record 3 (61) comes before record 0 (2). The result is 1, 2, 3, 0.
		MainForm.Inventory[] items = { new MainForm.Inventory(0, 2, t.AddHours(6), 0), new MainForm.Inventory(1, 33, t, 0), new MainForm.Inventory(2, 2, t, 0), new MainForm.Inventory(3, 61, t.AddHours(6), 6) };
		Array.Sort(items, new MainForm.RecordSorter(typeof(MainForm.Inventory), "Timestamp, Parameter desc"));
		Assert.Equal(new[] { 1, 2, 3, 0 }, items.Select(i => i.Recnum));
		// ci makes "b" and "B" equal, so the next key decides.
		Named[] names = { new Named("b", 0), new Named("a", 3), new Named("A", 1), new Named("B", 2) };
		Array.Sort(names, new MainForm.RecordSorter(typeof(Named), "Name ci desc, Recnum"));
		// Descending names put b and B ahead of a and A. Recnum ascending then orders each pair:
		// 0, 2, then 1, 3.
		Assert.Equal(new[] { 0, 2, 1, 3 }, names.Select(n => n.Recnum));
	}

	[Fact]
	public void SendReportMailTalksToTheConfiguredHost()
	{
		// Listens on loopback port 25, the SMTP port. One background thread plays a minimal SMTP
		// server for a single connection.
		TcpListener listener = new TcpListener(IPAddress.Loopback, 25);
		listener.Start();
		List<string> lines = new List<string>();
		Thread server = new Thread(() =>
		{
			try
			{
				using (TcpClient client = listener.AcceptTcpClient())
				using (StreamReader reader = new StreamReader(client.GetStream()))
				using (StreamWriter writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
				{
					// SMTP clients wait for this greeting before sending anything.
					writer.WriteLine("220 ready");
					bool inData = false;
					string line;
					while ((line = reader.ReadLine()) != null)
					{
						lock (lines) lines.Add(line);
						// Between DATA and the lone dot, every line is message text: it is
						// recorded but not answered.
						if (inData)
						{
							if (line == ".") { inData = false; writer.WriteLine("250 queued"); }
							continue;
						}
						// Outside DATA only the verb counts. Every command other than DATA and
						// QUIT gets a plain 250.
						string verb = line.Split(' ')[0].ToUpperInvariant();
						if (verb == "DATA") { inData = true; writer.WriteLine("354 go on"); }
						else if (verb == "QUIT") { writer.WriteLine("221 bye"); break; }
						else writer.WriteLine("250 ok");
					}
				}
			}
			catch (Exception) { }
		});
		// As a background thread, the server cannot keep the test process alive if the client
		// never connects.
		server.IsBackground = true;
		server.Start();
		using (MainForm form = new MainForm())
			form.SendReportMail();
		// Join waits at most 5 seconds for the conversation to end, and the listener is stopped
		// either way.
		server.Join(5000);
		listener.Stop();
		// The lock matters because the server thread may still be adding lines if Join timed out.
		lock (lines)
		{
			Assert.Contains(lines, l => l.StartsWith("MAIL FROM", StringComparison.OrdinalIgnoreCase));
			Assert.Contains(lines, l => l.StartsWith("RCPT TO", StringComparison.OrdinalIgnoreCase));
			// Some line of the message must be exactly Test.
			Assert.Contains("Test", lines);
			// The session must end with QUIT as the last line recorded.
			Assert.Equal("QUIT", lines[lines.Count - 1].ToUpperInvariant());
		}
	}
}
