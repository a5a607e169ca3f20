// Stand-in for the web server (IIS, or Debian's xsp4, whose 4.2 build does not start on Mono 6.8)
// that hosts UpdateService.asmx: a small HTTP/1.1 server on one address and port that hands every
// request to Mono's ASP.NET runtime for this folder (the .asmx, and static files such as files/Setup.exe).
// Usage: mono bin/UpdateHost.exe <root> [port] [address]; start.sh builds and starts it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Hosting;

public class UpdateHost : MarshalByRefObject
{
	static void Main(string[] args)
	{
		UpdateHost host = (UpdateHost)ApplicationHost.CreateApplicationHost(typeof(UpdateHost), "/", Path.GetFullPath(args[0]));
		host.Listen(args.Length > 1 ? Int32.Parse(args[1]) : 80, args.Length > 2 ? args[2] : "127.0.0.1");
		Thread.Sleep(Timeout.Infinite);
	}

	public override object InitializeLifetimeService()
	{
		return null;
	}

	public void Listen(int port, string address)
	{
		TcpListener listener = new TcpListener(IPAddress.Parse(address), port);
		listener.Start();
		Console.WriteLine("Update server on http://" + address + ":" + port + "/UpdateService.asmx");
		new Thread(delegate()
		{
			while (true)
			{
				TcpClient client = listener.AcceptTcpClient();
				ThreadPool.QueueUserWorkItem(delegate
				{
					try
					{
						Serve(client);
					}
					catch (IOException)
					{
						// The client went away, as a cancelled download does.
					}
				});
			}
		}).Start();
	}

	// One request per connection; the answer closes it.
	private static void Serve(TcpClient client)
	{
		using (client)
		using (NetworkStream stream = client.GetStream())
		{
			StringBuilder head = new StringBuilder();
			while (!head.ToString().EndsWith("\r\n\r\n"))
			{
				int b = stream.ReadByte();
				if (b < 0)
					return;
				head.Append((char)b);
			}

			string[] lines = head.ToString().Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
			string[] request = lines[0].Split(' ');
			Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			for (int i = 1; i < lines.Length; i++)
			{
				int colon = lines[i].IndexOf(':');
				headers[lines[i].Substring(0, colon)] = lines[i].Substring(colon + 1).Trim();
			}

			if (headers.ContainsKey("Expect"))
				Write(stream, "HTTP/1.1 100 Continue\r\n\r\n");
			// Only a body sized by Content-Length is read; a chunked request body is not, unlike
			// IIS, which accepts both.
			byte[] body = new byte[headers.ContainsKey("Content-Length") ? Int32.Parse(headers["Content-Length"]) : 0];
			for (int read = 0; read < body.Length; )
				read += stream.Read(body, read, body.Length - read);

			// A tunnel for https (CONNECT) is not served: this server speaks plain http only.
			if (request[0] == "CONNECT")
			{
				Write(stream, "HTTP/1.1 501 Not Implemented\r\nContent-Length: 0\r\n\r\n");
				return;
			}

			// A proxy request names the whole address; ASP.NET wants the path.
			string url = request[1];
			if (url.StartsWith("http://"))
				url = new Uri(url).PathAndQuery;

			Request worker = new Request(request[0], url, headers, body, stream);
			HttpRuntime.ProcessRequest(worker);
			worker.Done.WaitOne();
		}
	}

	private static void Write(Stream stream, string text)
	{
		byte[] bytes = Encoding.ASCII.GetBytes(text);
		stream.Write(bytes, 0, bytes.Length);
	}

	private class Request : SimpleWorkerRequest
	{
		public readonly ManualResetEvent Done = new ManualResetEvent(false);
		private string _verb;
		private string _url;
		private Dictionary<string, string> _headers;
		private byte[] _body;
		private Stream _stream;
		private string _status = "200 OK";
		private StringBuilder _responseHeaders = new StringBuilder();
		private MemoryStream _response = new MemoryStream();

		public Request(string verb, string url, Dictionary<string, string> headers, byte[] body, Stream stream)
			: base(url.Split('?')[0].TrimStart('/'), url.IndexOf('?') < 0 ? "" : url.Substring(url.IndexOf('?') + 1), TextWriter.Null)
		{
			_verb = verb;
			_url = url;
			_headers = headers;
			_body = body;
			_stream = stream;
		}

		public override string GetHttpVerbName() { return _verb; }
		public override string GetRawUrl() { return _url; }
		public override string GetUriPath() { return _url.Split('?')[0]; }
		public override string GetFilePath() { return GetUriPath(); }
		public override string GetPathInfo() { return ""; }
		public override string GetFilePathTranslated() { return Path.Combine(HttpRuntime.AppDomainAppPath, GetUriPath().TrimStart('/')); }
		public override byte[] GetPreloadedEntityBody() { return _body; }
		public override bool IsEntireEntityBodyIsPreloaded() { return true; }

		public override string GetKnownRequestHeader(int index)
		{
			string value;
			_headers.TryGetValue(GetKnownRequestHeaderName(index), out value);
			return value;
		}

		public override string GetUnknownRequestHeader(string name)
		{
			string value;
			_headers.TryGetValue(name, out value);
			return value;
		}

		public override string[][] GetUnknownRequestHeaders()
		{
			List<string[]> unknown = new List<string[]>();
			foreach (KeyValuePair<string, string> header in _headers)
				if (GetKnownRequestHeaderIndex(header.Key) < 0)
					unknown.Add(new string[] { header.Key, header.Value });
			return unknown.ToArray();
		}

		public override void SendStatus(int statusCode, string statusDescription)
		{
			_status = statusCode + " " + statusDescription;
		}

		public override void SendKnownResponseHeader(int index, string value)
		{
			SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value);
		}

		public override void SendUnknownResponseHeader(string name, string value)
		{
			// Length and connection headers from ASP.NET are dropped, because EndOfRequest always
			// writes its own.
			if (name != "Content-Length" && name != "Connection")
				_responseHeaders.Append(name + ": " + value + "\r\n");
		}

		public override void SendResponseFromMemory(byte[] data, int length)
		{
			_response.Write(data, 0, length);
		}

		public override void SendResponseFromFile(string filename, long offset, long length)
		{
			using (FileStream file = File.OpenRead(filename))
			{
				file.Position = offset;
				byte[] data = new byte[length < 0 ? file.Length - offset : length];
				file.Read(data, 0, data.Length);
				_response.Write(data, 0, data.Length);
			}
		}

		/// <summary>
		/// A flush sends nothing in this host, unlike IIS, which writes flushed output to the
		/// client at once.
		/// </summary>
		public override void FlushResponse(bool finalFlush)
		{
		}

		public override void EndOfRequest()
		{
			// The whole response, a large file included, is held in memory and written only here
			// when ASP.NET ends the request, whereas IIS streams it as it goes.
			Write(_stream, "HTTP/1.1 " + _status + "\r\n" + _responseHeaders + "Content-Length: " + _response.Length + "\r\nConnection: close\r\n\r\n");
			_response.WriteTo(_stream);
			Done.Set();
		}
	}
}
