// Stand-in for the forecast web service that WinClient's GribService proxy calls: a SOAP 1.1 server
// of its own over HttpListener on 127.0.0.1, serving a folder of GRIB edition 1 files. It answers the
// proxy's operations, cuts subsets with Debian's cdo (sellonlatbox) and serves the folder's files
// over plain HTTP GET under their name (the last path segment). Its licence check answers
// "registration needed" to every machine and refuses every registration.
// Run by hand: GribServer.exe [folder] [port]; tests call Server.Start(port, folder).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml;

namespace GribServer
{
	public sealed class Server : IDisposable
	{
		public const string Namespace = "http://tempuri.org/";
		public const string RegistrationNeeded = "RegistrationNeeded", RegistrationRefused = "RegistrationRefused", NoFile = "NoFile";
		const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/", SubsetPrefix = "subset_";
		readonly HttpListener listener = new HttpListener();
		readonly string folder;

		Server(int port, string folder)
		{
			this.folder = Path.GetFullPath(folder);
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			new Thread(Listen) { IsBackground = true }.Start();
		}

		/// <summary>Serves folder on http://127.0.0.1:port/ until disposed.</summary>
		public static Server Start(int port, string folder) { return new Server(port, folder); }

		public void Dispose() { listener.Close(); }

		static void Main(string[] args)
		{
			int port = args.Length > 1 ? int.Parse(args[1]) : 8765;
			Start(port, args.Length > 0 ? args[0] : ".");
			Console.WriteLine("GribServer on http://127.0.0.1:{0}/", port);
			Thread.Sleep(Timeout.Infinite);
		}

		void Listen()
		{
			while (true)
			{
				HttpListenerContext context;
				try { context = listener.GetContext(); }
				catch (Exception) { return; }
				ThreadPool.QueueUserWorkItem(Handle, context);
			}
		}

		void Handle(object state)
		{
			HttpListenerContext context = (HttpListenerContext)state;
			try
			{
				if (context.Request.HttpMethod == "POST")
					Soap(context.Request, context.Response);
				else
					using (FileStream stream = File.OpenRead(Served(Uri.UnescapeDataString(context.Request.Url.Segments.Last()))))
					{
						context.Response.ContentType = "application/octet-stream";
						context.Response.ContentLength64 = stream.Length;
						stream.CopyTo(context.Response.OutputStream);
					}
			}
			catch (FileNotFoundException) { context.Response.StatusCode = 404; }
			catch (Exception) { context.Response.StatusCode = 500; }
			finally { context.Response.Close(); }
		}

		void Soap(HttpListenerRequest request, HttpListenerResponse response)
		{
			XmlDocument document = new XmlDocument();
			document.Load(request.InputStream);
			XmlElement call = document.GetElementsByTagName("Body", SoapNamespace)[0].ChildNodes.OfType<XmlElement>().First();
			string name = call.LocalName, body;
			try
			{
				string result = Invoke(name, parameter => call.ChildNodes.OfType<XmlElement>().Where(e => e.LocalName == parameter).Select(e => e.InnerText).FirstOrDefault());
				body = "<" + name + "Response xmlns=\"" + Namespace + "\">" + (result == null ? "" : "<" + name + "Result>" + SecurityElement.Escape(result) + "</" + name + "Result>") + "</" + name + "Response>";
			}
			catch (Exception ex)
			{
				response.StatusCode = 500;
				body = "<soap:Fault><faultcode>soap:Server</faultcode><faultstring>" + SecurityElement.Escape(ex.Message) + "</faultstring><detail /></soap:Fault>";
			}
			byte[] bytes = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + SoapNamespace + "\"><soap:Body>" + body + "</soap:Body></soap:Envelope>");
			response.ContentType = "text/xml; charset=utf-8";
			response.ContentLength64 = bytes.Length;
			response.OutputStream.Write(bytes, 0, bytes.Length);
		}

		string Invoke(string operation, Func<string, string> arg)
		{
			switch (operation)
			{
				case "Ping":
					return null;
				// The licence check: every machine needs a registration, and none is accepted.
				case "Server_Live":
					return RegistrationNeeded;
				case "register":
					return RegistrationRefused;
				case "CheckFileHash":
					using (FileStream stream = File.OpenRead(Served(arg("fileName"))))
					using (SHA1 sha1 = SHA1.Create())
						return BitConverter.ToString(sha1.ComputeHash(stream));
				case "GetModelRunTime":
					return Sources().Max(f => RunTime(f).Value).ToString("yyyyMMddHH", CultureInfo.InvariantCulture);
				case "RequestGribFileSubset":
				case "RequestGribFileSubset_limitsize":
					return Subset(new[] { "minLon", "maxLon", "minLat", "maxLat" }.Select(p => double.Parse(arg(p), CultureInfo.InvariantCulture).ToString("R", CultureInfo.InvariantCulture)), arg("model"));
				case "GetFileSize":
					return new FileInfo(Served(arg("fileName"))).Length.ToString(CultureInfo.InvariantCulture);
				case "DownloadChunk":
					using (FileStream stream = File.OpenRead(Served(arg("fileName"))))
					{
						stream.Position = long.Parse(arg("offset"), CultureInfo.InvariantCulture);
						byte[] buffer = new byte[Math.Max(0, Math.Min(int.Parse(arg("bufferSize"), CultureInfo.InvariantCulture), stream.Length - stream.Position))];
						for (int read = 0; read < buffer.Length; )
							read += stream.Read(buffer, read, buffer.Length - read);
						return Convert.ToBase64String(buffer);
					}
				default:
					throw new NotSupportedException(operation);
			}
		}

		/// <summary>
		/// Cuts the box out of each source file whose name (without extension) the model text
		/// contains, or out of the newest source file when it names none, into one new file of the
		/// folder. Answers its name, or NoFile when no grid point lies in the box.
		/// </summary>
		string Subset(IEnumerable<string> box, string model)
		{
			string[] sources = Sources();
			string[] chosen = sources.Where(f => (model ?? "").IndexOf(Path.GetFileNameWithoutExtension(f), StringComparison.OrdinalIgnoreCase) >= 0).ToArray();
			if (chosen.Length == 0)
				chosen = sources.OrderByDescending(f => RunTime(f)).Take(1).ToArray();
			byte[] cut = chosen.SelectMany(f => Cut(f, string.Join(",", box))).ToArray();
			if (cut.Length == 0)
				return NoFile;
			string name = SubsetPrefix + Guid.NewGuid().ToString("N") + ".grb";
			File.WriteAllBytes(Path.Combine(folder, name), cut);
			return name;
		}

		static byte[] Cut(string source, string box)
		{
			string target = Path.GetTempFileName();
			try
			{
				ProcessStartInfo info = new ProcessStartInfo("cdo", "-s -O sellonlatbox," + box + " \"" + source + "\" \"" + target + "\"") { UseShellExecute = false, RedirectStandardError = true };
				using (Process cdo = Process.Start(info))
				{
					cdo.StandardError.ReadToEnd();
					cdo.WaitForExit();
					return cdo.ExitCode == 0 ? File.ReadAllBytes(target) : new byte[0];
				}
			}
			finally { File.Delete(target); }
		}

		/// <summary>The folder's GRIB edition 1 files, without the subsets cut from them.</summary>
		string[] Sources()
		{
			return Directory.GetFiles(folder).Where(f => !Path.GetFileName(f).StartsWith(SubsetPrefix) && RunTime(f) != null).ToArray();
		}

		/// <summary>Reference time of the file's first message (PDS octets 13-17 and 25), null for no GRIB 1 file.</summary>
		static DateTime? RunTime(string path)
		{
			byte[] head = new byte[40];
			using (FileStream stream = File.OpenRead(path))
				if (stream.Read(head, 0, head.Length) < head.Length)
					return null;
			if (Encoding.ASCII.GetString(head, 0, 4) != "GRIB" || head[7] != 1)
				return null;
			// The PDS starts at octet 9, so its octet n is head[7 + n].
			return new DateTime((head[32] - 1) * 100 + head[20], head[21], head[22], head[23], head[24], 0);
		}

		/// <summary>Path of a file of the folder given by its bare name; FileNotFoundException for any other name.</summary>
		string Served(string name)
		{
			string path = Path.Combine(folder, name ?? "");
			if (Path.GetFileName(name) != name || !File.Exists(path))
				throw new FileNotFoundException(name);
			return path;
		}
	}
}
