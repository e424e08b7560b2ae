// Test helper: runs the player on an input script, as its start command does, and hosts the backend stand-in.
// Each run loads the game into an assembly context of its own, so the game's statics start fresh, as a new
// process's would; the requests reach the stand-in through the proxy setting, as HTTP_PROXY does for the player.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Runtime.Loader;
using Backend;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public sealed class Play : IDisposable
{
	public readonly string Data = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
	public readonly string ServerData;
	public BackendServer Server;
	public List<string> Lines = new List<string>();
	/// <summary>Runs in the game's context before the player starts (e.g. to switch the billing stand-in to paid).</summary>
	public Action<Assembly> Setup;
	public string[] Flags = new string[0];

	/// <summary>A fresh data folder, and the backend stand-in on its own copy of the data files (unless noServer).</summary>
	public Play(bool noServer = false)
	{
		Directory.CreateDirectory(Data);
		ServerData = Path.Combine(Data, "server");
		Directory.CreateDirectory(ServerData);
		foreach (string f in Directory.GetFiles(BackendServer.DefaultDataDir())) File.Copy(f, Path.Combine(ServerData, Path.GetFileName(f)));
		if (noServer) return;
		Server = new BackendServer();
		Server.Start(0, ServerData);
	}

	/// <summary>Replaces the text of one element in a data file, e.g. ("masterdetail.xml", "fulladsdisable", "1").</summary>
	public Play Set(string file, string element, string value)
	{
		string path = Path.Combine(ServerData, file);
		string s = File.ReadAllText(path);
		int a = s.IndexOf("<" + element + ">") + element.Length + 2, b = s.IndexOf("</" + element + ">");
		File.WriteAllText(path, s.Substring(0, a) + value + s.Substring(b));
		return this;
	}

	public void StopServer() { Server?.Stop(); Server = null; }

	/// <summary>Runs the player on the script lines and returns what it printed (also kept in Lines).</summary>
	public List<string> Run(params string[] script)
	{
		string file = Path.Combine(Data, "script.txt");
		File.WriteAllLines(file, script);
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + (Server != null ? Server.Port : 1));
		AssemblyLoadContext context = new AssemblyLoadContext("game-" + Guid.NewGuid().ToString("N"));
		Assembly game = context.LoadFromAssemblyPath(Path.Combine(AppContext.BaseDirectory, "Game.dll"));
		List<string> lines = new List<string>();
		game.GetType("UnityEngine.Engine").GetField("Output").SetValue(null, (Action<string>)lines.Add);
		Setup?.Invoke(game);
		game.GetType("Player").GetMethod("Main").Invoke(null, new object[] { new[] { "--data", Data }.Concat(Flags).Concat(new[] { file }).ToArray() });
		Lines = lines;
		return lines;
	}

	/// <summary>The prefs file as the player left it, key to value.</summary>
	public Dictionary<string, string> Prefs()
	{
		return File.ReadAllLines(Path.Combine(Data, "prefs.txt")).Select(l => l.Split('\t')).ToDictionary(f => f[0], f => f[2]);
	}

	/// <summary>Writes a pref before a run, as a tester edits the file.</summary>
	public Play Pref(string key, string type, string value)
	{
		string path = Path.Combine(Data, "prefs.txt");
		List<string> lines = File.Exists(path) ? File.ReadAllLines(path).Where(l => !l.StartsWith(key + "\t")).ToList() : new List<string>();
		lines.Add(key + "\t" + type + "\t" + value);
		File.WriteAllLines(path, lines);
		return this;
	}

	public bool Has(string line) { return Lines.Contains(line); }
	public void NoErrors() { Assert.DoesNotContain(Lines, l => l.StartsWith("error:")); }
	public string[] Scenes() { return Lines.Where(l => l.StartsWith("scene: ")).Select(l => l.Substring(7)).ToArray(); }
	public string Read(string folder, string file) { return File.ReadAllText(Path.Combine(Data, folder, file)).Trim(); }
	public static bool Shows(List<string> dump, string part) { return dump.Any(l => l.Contains(part)); }

	/// <summary>A stored level array: the first n levels open (or set to value), the rest locked.</summary>
	public static string Arr(int open, int value = 0) { return string.Join(",", Enumerable.Range(0, 100).Select(i => i < open ? value : 1)); }

	/// <summary>A tap on level n (1-30) of the level select's unscrolled grid.</summary>
	public static string Tile(int n) { return "tap " + new[] { 30, 130, 220, 310, 400 }[(n - 1) % 5] + " " + (260 + 88 * ((n - 1) / 5)); }

	/// <summary>A drag through a level's dots along its hint path, or along its first edges only.</summary>
	public static string Drag(level2 l, int edges)
	{
		var points = new[] { l.pointA1[l.hintPath[0]] }.Concat(l.hintPath.Take(edges).Select(e => l.pointB1[e]));
		return "drag " + string.Join(" ", points.Select(v => v.x.ToString(CultureInfo.InvariantCulture) + " " + v.y.ToString(CultureInfo.InvariantCulture)));
	}
	public bool Printed(string part) { return Lines.Any(l => l.Contains(part)); }

	/// <summary>The dump lines (controls) printed after the n-th "dump", counting from 0; -1 for the last.</summary>
	public List<string> Dump(int n = -1)
	{
		List<List<string>> dumps = new List<List<string>>();
		List<string> current = null;
		foreach (string l in Lines)
		{
			if (l == "dump:") dumps.Add(current = new List<string>());
			else if (l.StartsWith("  ") && current != null) current.Add(l.Trim());
			else current = null;
		}
		return dumps[n < 0 ? dumps.Count + n : n];
	}

	public void Dispose()
	{
		StopServer();
		try { Directory.Delete(Data, true); } catch (IOException) { }
	}
}
