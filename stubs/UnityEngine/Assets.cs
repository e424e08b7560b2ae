// Engine stand-in (not Unity): assets (textures, fonts, skins from the placeholders in Assets/Resources),
// PlayerPrefs kept in a plain text file, and WWW making real HTTP requests (through HTTP_PROXY when set).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class Font : Object { }

	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}

	public class Texture2D : Texture
	{
		byte[] pixels;
		int w, h;
		public Texture2D(int width, int height) { Resize(width, height); }
		/// <summary>
		/// The format and mipmap arguments are ignored and the texture always holds four bytes a
		/// pixel, unlike Unity, where the format decides how pixels are stored and whether mipmaps
		/// are made.
		/// </summary>
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { }
		public override int width { get { return w; } set { } }
		public override int height { get { return h; } set { } }
		public bool Resize(int width, int height) { w = width; h = height; pixels = new byte[w * h * 4]; return true; }
		public void SetPixel(int x, int y, Color c)
		{
			// Coordinates outside the texture are dropped here, whereas Unity clamps or repeats
			// them by the texture's wrap mode.
			if (x < 0 || y < 0 || x >= w || y >= h) return;
			int i = (y * w + x) * 4;
			pixels[i] = B(c.r); pixels[i + 1] = B(c.g); pixels[i + 2] = B(c.b); pixels[i + 3] = B(c.a);
		}
		static byte B(float f) { return (byte)Math.Round(Math.Clamp(f, 0, 1) * 255); }
		public void Apply() { }
		/// <summary>Reads a PNG or JPEG into the texture, which takes the image's size; false if the bytes are no image.</summary>
		public bool LoadImage(byte[] data)
		{
			try
			{
				StbImageSharp.ImageResult img = StbImageSharp.ImageResult.FromMemory(data, StbImageSharp.ColorComponents.RedGreenBlueAlpha);
				w = img.Width; h = img.Height;
				pixels = new byte[w * h * 4];
				for (int y = 0; y < h; y++) Array.Copy(img.Data, (h - 1 - y) * w * 4, pixels, y * w * 4, w * 4);
				return true;
			}
			catch (Exception) { return false; }
		}
		public byte[] EncodeToPNG()
		{
			byte[] rows = new byte[pixels.Length];
			for (int y = 0; y < h; y++) Array.Copy(pixels, y * w * 4, rows, (h - 1 - y) * w * 4, w * 4);
			using (MemoryStream ms = new MemoryStream())
			{
				new StbImageWriteSharp.ImageWriter().WritePng(rows, w, h, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, ms);
				return ms.ToArray();
			}
		}
	}

	/// <summary>Finds the placeholders by name, ignoring case; the kind comes from the file's extension.</summary>
	public static class Resources
	{
		public static string Folder;
		static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);
		public static Object Load(string path)
		{
			Object o;
			if (cache.TryGetValue(path, out o)) return o;
			string file = Directory.EnumerateFiles(Folder, "*", SearchOption.AllDirectories)
				.FirstOrDefault(f => string.Equals(Path.ChangeExtension(Path.GetRelativePath(Folder, f), null).Replace('\\', '/'), path, StringComparison.OrdinalIgnoreCase));
			if (file == null) { Debug.Log("Resources.Load: no asset " + path); return null; }
			// Only the file extension picks the kind, and fonts and skins come back empty; any
			// other extension gives an empty AudioClip, whereas Unity returns the asset's own
			// imported type, such as a TextAsset for a text file.
			switch (Path.GetExtension(file).ToLowerInvariant())
			{
				case ".png": Texture2D t = new Texture2D(1, 1); t.LoadImage(File.ReadAllBytes(file)); o = t; break;
				case ".ttf": o = new Font(); break;
				case ".guiskin": o = new GUISkin(); break;
				default: o = new AudioClip(); break;
			}
			o.name = path;
			return cache[path] = o;
		}
		/// <summary>
		/// Does nothing here, so every loaded asset stays in the cache; Unity frees assets no
		/// longer referenced and returns an AsyncOperation.
		/// </summary>
		public static void UnloadUnusedAssets() { }
	}

	/// <summary>Kept in a text file, one key a line: "key&lt;TAB&gt;int|float|string&lt;TAB&gt;value" (\n, \t, \\ escaped).</summary>
	public static class PlayerPrefs
	{
		public static string FilePath;
		static Dictionary<string, object> prefs;
		static bool dirty;

		static Dictionary<string, object> P
		{
			get
			{
				if (prefs != null) return prefs;
				prefs = new Dictionary<string, object>();
				if (FilePath != null && File.Exists(FilePath))
					foreach (string line in File.ReadAllLines(FilePath))
					{
						string[] f = line.Split('\t');
						if (f.Length < 3) continue;
						string v = Unescape(f[2]);
						prefs[Unescape(f[0])] = f[1] == "int" ? int.Parse(v) : f[1] == "float" ? float.Parse(v, System.Globalization.CultureInfo.InvariantCulture) : (object)v;
					}
				return prefs;
			}
		}
		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\r", "\\r").Replace("\t", "\\t"); }
		static string Unescape(string s)
		{
			StringBuilder b = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] != '\\' || i + 1 == s.Length) { b.Append(s[i]); continue; }
				char c = s[++i];
				b.Append(c == 'n' ? '\n' : c == 'r' ? '\r' : c == 't' ? '\t' : c);
			}
			return b.ToString();
		}
		internal static void Flush()
		{
			if (!dirty || FilePath == null) return;
			dirty = false;
			File.WriteAllLines(FilePath, P.Select(kv => Escape(kv.Key) + "\t" + (kv.Value is int ? "int" : kv.Value is float ? "float" : "string") + "\t"
				+ Escape(kv.Value is float ? ((float)kv.Value).ToString(System.Globalization.CultureInfo.InvariantCulture) : kv.Value.ToString())));
		}
		public static void Save() { Flush(); }
		public static IEnumerable<KeyValuePair<string, object>> All { get { return P.OrderBy(kv => kv.Key, StringComparer.Ordinal); } }
		static void Set(string key, object v) { P[key] = v; dirty = true; }
		public static bool HasKey(string key) { return P.ContainsKey(key); }
		public static void DeleteKey(string key) { dirty |= P.Remove(key); }
		public static void SetInt(string key, int v) { Set(key, v); }
		public static void SetFloat(string key, float v) { Set(key, v); }
		public static void SetString(string key, string v) { Set(key, v ?? ""); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int def) { object v; return P.TryGetValue(key, out v) && v is int ? (int)v : def; }
		public static float GetFloat(string key) { return GetFloat(key, 0); }
		public static float GetFloat(string key, float def) { object v; return P.TryGetValue(key, out v) && v is float ? (float)v : def; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string def) { object v; return P.TryGetValue(key, out v) && v is string ? (string)v : def; }
	}

	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		public void AddField(string name, string value) { fields.Add(new KeyValuePair<string, string>(name, value ?? "")); }
	}

	/// <summary>A real request (GET, or POST with a form), or a file:// read. error is null on success.</summary>
	public class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(20) };
		readonly Task task;
		byte[] data;
		public string url;
		public string error;

		public WWW(string url) : this(url, (WWWForm)null) { }
		public WWW(string url, WWWForm form)
		{
			this.url = url;
			task = Fetch(url, form);
			Engine.requests.Add(this);
		}

		async Task Fetch(string url, WWWForm form)
		{
			try
			{
				if (url != null && url.StartsWith("file://"))
				{
					data = await File.ReadAllBytesAsync(url.Substring(7));
					return;
				}
				HttpResponseMessage r = form == null ? await client.GetAsync(url)
					: await client.PostAsync(url, new FormUrlEncodedContent(form.fields));
				data = await r.Content.ReadAsByteArrayAsync();
				if (!r.IsSuccessStatusCode) error = (int)r.StatusCode + " " + r.ReasonPhrase;
			}
			catch (Exception e) { error = e.Message; data = new byte[0]; }
		}

		internal static void WaitAll(List<WWW> pending)
		{
			foreach (WWW w in pending) w.task.Wait(TimeSpan.FromSeconds(30));
			pending.Clear();
		}

		public bool isDone { get { return task.IsCompleted; } }
		public byte[] bytes { get { return data ?? new byte[0]; } }
		public string text { get { return Encoding.UTF8.GetString(bytes); } }
		public void LoadImageIntoTexture(Texture2D t) { t.LoadImage(bytes); t.name = url; }
		public static string EscapeURL(string s) { return Uri.EscapeDataString(s ?? ""); }
		public static string UnEscapeURL(string s) { return s == null ? null : Uri.UnescapeDataString(s.Replace('+', ' ')); }
	}
}
