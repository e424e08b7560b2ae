// Stand-in of the game's backend servers: the master config, the ad config, the full and banner ads
// (their beacons, clicks and images), the app registration, the default full ad, the store, the
// feedback and the testing password. It listens on 127.0.0.1 and is reached as an HTTP proxy
// (HTTP_PROXY=http://127.0.0.1:PORT), so the request line carries the game's absolute URL. Each answer
// comes from the request and from a small file in the data folder, read anew on every request.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Backend
{
	public class BackendServer
	{
		TcpListener listener;
		readonly List<string> log = new List<string>();
		readonly object fileLock = new object();

		public int Port { get; private set; }
		public string DataDir { get; private set; }

		/// <summary>A copy of the request lines so far, e.g. "server: GET host/path?query".</summary>
		public List<string> Log { get { lock (log) return new List<string>(log); } }

		/// <summary>The stubs/Server/data folder, found upward from the running program.</summary>
		public static string DefaultDataDir()
		{
			for (DirectoryInfo d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
			{
				if (File.Exists(Path.Combine(d.FullName, "Server.csproj")) && Directory.Exists(Path.Combine(d.FullName, "data")))
					return Path.Combine(d.FullName, "data");
				string nested = Path.Combine(d.FullName, "stubs", "Server", "data");
				if (Directory.Exists(nested)) return nested;
			}
			return Path.Combine(AppContext.BaseDirectory, "data");
		}

		/// <summary>Listens on 127.0.0.1:port (0 picks a free port, then read Port).</summary>
		public void Start(int port, string dataDir = null)
		{
			DataDir = Path.GetFullPath(dataDir ?? DefaultDataDir());
			listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			Port = ((IPEndPoint)listener.LocalEndpoint).Port;
			TcpListener l = listener;
			Task.Run(() => AcceptLoop(l));
		}

		public void Stop()
		{
			if (listener != null) listener.Stop();
			listener = null;
		}

		void AcceptLoop(TcpListener l)
		{
			while (true)
			{
				TcpClient client;
				try { client = l.AcceptTcpClient(); }
				catch (Exception) { return; }
				Task.Run(() => Serve(client));
			}
		}

		void Serve(TcpClient client)
		{
			using (client)
			using (NetworkStream s = client.GetStream())
			{
				try
				{
					s.ReadTimeout = 10000;
					string head = ReadHead(s);
					if (head == null) return;
					string[] lines = head.Split("\r\n");
					string[] first = lines[0].Split(' ');
					string method = first[0], target = first.Length > 1 ? first[1] : "/";
					var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
					for (int i = 1; i < lines.Length; i++)
					{
						int c = lines[i].IndexOf(':');
						if (c > 0) headers[lines[i].Substring(0, c).Trim()] = lines[i].Substring(c + 1).Trim();
					}
					string body = Encoding.UTF8.GetString(ReadBody(s, headers));
					string url = target.StartsWith("http://", StringComparison.OrdinalIgnoreCase) ? target.Substring(7)
						: (headers.ContainsKey("Host") ? headers["Host"] : "") + target;
					string line = "server: " + method + " " + url + (body.Length > 0 ? " " + body : "");
					lock (log) log.Add(line);
					Console.WriteLine(line);
					int q = url.IndexOf('?');
					string path = q < 0 ? url : url.Substring(0, q);
					Dictionary<string, string> query = ParseForm(q < 0 ? "" : url.Substring(q + 1));
					Dictionary<string, string> form = ParseForm(body);
					string type = "text/plain; charset=utf-8";
					byte[] answer = Answer(path.Substring(path.LastIndexOf('/') + 1).ToLowerInvariant(), query, form, ref type);
					string status = answer == null ? "404 Not Found" : "200 OK";
					if (answer == null) answer = Encoding.UTF8.GetBytes("not found");
					byte[] top = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: " + type + "\r\nContent-Length: "
						+ answer.Length + "\r\nConnection: close\r\n\r\n");
					s.Write(top, 0, top.Length);
					s.Write(answer, 0, answer.Length);
				}
				catch (Exception ex)
				{
					Console.WriteLine("server: error " + ex.Message);
				}
			}
		}

		/// <summary>The answer for a request, by the last part of its path; null for 404.</summary>
		byte[] Answer(string name, Dictionary<string, string> query, Dictionary<string, string> form, ref string type)
		{
			if (name.EndsWith(".png") || name.EndsWith(".jpg"))
			{
				type = "image/png";
				string file = Path.Combine(DataDir, name);
				return File.ReadAllBytes(File.Exists(file) ? file : Path.Combine(DataDir, "fullad.png"));
			}
			if (name.Contains("beacon")) return Text("1");
			switch (name)
			{
				case "master.php": return DataText("master.txt");
				case "masterdetail.php": type = "text/xml; charset=utf-8"; return DataText("masterdetail.xml");
				case "adsfullreq.php": type = "text/xml; charset=utf-8"; return DataText("fullad.xml");
				case "adsbannerreq.php": type = "text/xml; charset=utf-8"; return DataText("bannerad.xml");
				case "default_banner.php": type = "text/xml; charset=utf-8"; return DataText("default_banner.xml");
				case "featuredetail.php": type = "text/xml; charset=utf-8"; return DataText("featuredetail.xml");
				case "appregistration.php": return Text("1");
				case "adsfullclick.php": return Text("1");
				case "shareconfrm.php": return Text(Setting("share", "0"));
				case "testpwd.php": return Text(Get(query, "pwd") == Setting("password", null) ? "1" : "0");
				case "featurespur.php":
					if (Get(form, "type") == "send")
					{
						Append("purchases.txt", "imei=" + Get(form, "imei") + " pid=" + Get(form, "pid") + " product=" + Get(form, "product") + " tid=" + Get(form, "tid"));
						return Text("1");
					}
					return Get(form, "type") == "recieve" ? DataText("restore.txt") : Text("0");
				case "writefeedback.php":
					if (Get(form, "desc").Trim().Length == 0) return Text("0");
					Append("feedback.txt", "email=" + Get(query, "email") + " sub=" + Get(form, "sub") + " desc=" + Get(form, "desc").Replace("\r", " ").Replace("\n", " "));
					return Text("1");
			}
			return null;
		}

		static byte[] Text(string s) { return Encoding.UTF8.GetBytes(s); }

		static string Get(Dictionary<string, string> d, string key) { string v; return d.TryGetValue(key, out v) ? v : ""; }

		/// <summary>A data file's text without its trailing line break; null (404) when it is missing.</summary>
		byte[] DataText(string file)
		{
			string p = Path.Combine(DataDir, file);
			return File.Exists(p) ? Text(File.ReadAllText(p).TrimEnd('\r', '\n')) : null;
		}

		/// <summary>A "key=value" line of settings.txt.</summary>
		string Setting(string key, string fallback)
		{
			string p = Path.Combine(DataDir, "settings.txt");
			if (File.Exists(p))
				foreach (string l in File.ReadAllLines(p))
					if (l.StartsWith(key + "=")) return l.Substring(key.Length + 1).Trim();
			return fallback;
		}

		void Append(string file, string line)
		{
			lock (fileLock) File.AppendAllText(Path.Combine(DataDir, file), line + "\n");
		}

		static Dictionary<string, string> ParseForm(string s)
		{
			var d = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			foreach (string pair in s.Split('&'))
			{
				if (pair.Length == 0) continue;
				int e = pair.IndexOf('=');
				string k = e < 0 ? pair : pair.Substring(0, e), v = e < 0 ? "" : pair.Substring(e + 1);
				d[Unescape(k)] = Unescape(v);
			}
			return d;
		}

		static string Unescape(string s)
		{
			try { return Uri.UnescapeDataString(s.Replace('+', ' ')); } catch (Exception) { return s; }
		}

		/// <summary>The request line and headers, up to the blank line.</summary>
		static string ReadHead(Stream s)
		{
			var b = new List<byte>();
			while (b.Count < 65536)
			{
				int c = s.ReadByte();
				if (c < 0) return null;
				b.Add((byte)c);
				int n = b.Count;
				if (n >= 4 && b[n - 4] == '\r' && b[n - 3] == '\n' && b[n - 2] == '\r' && b[n - 1] == '\n')
					return Encoding.ASCII.GetString(b.ToArray(), 0, n - 4);
			}
			return null;
		}

		/// <summary>The body, as long as Content-Length says (the game's forms are sent so).</summary>
		static byte[] ReadBody(Stream s, Dictionary<string, string> headers)
		{
			var body = new MemoryStream();
			string cl;
			if (headers.TryGetValue("Content-Length", out cl)) Copy(s, body, int.Parse(cl));
			return body.ToArray();
		}

		static void Copy(Stream s, Stream to, int n)
		{
			byte[] buf = new byte[8192];
			while (n > 0)
			{
				int r = s.Read(buf, 0, Math.Min(n, buf.Length));
				if (r <= 0) throw new IOException("body cut short");
				to.Write(buf, 0, r);
				n -= r;
			}
		}
	}
}
