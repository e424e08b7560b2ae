/*
 * Plays the two dot modes end to end through Play scripts: dot-to-dot and deadly-dots levels,
 * their Tutorial, the hint, info and timer-stop buttons, the free-level limit and the unlock
 * prompt. Strokes come from level data: Level loads a level as the game does, and Play.Drag turns
 * its hintPath into a drag. A full stroke completes the level and a cut one fails it. After each
 * run the tests check dumps, the scene sequence and the per-level prefs arrays.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

// Dot to dot (scene playdtd, sub-mode 3) and deadly dots (sub-mode 4), with their Tutorial, on the 480x800 screen.
public class DotsTests
{
	/// <summary>
	/// Mode2 and Sub2 pick the dot mode and its second sub-mode on the menu. Start, Next, Replay
	/// and FailReplay are panel buttons, and Stop is deadly dots' timer stop.
	/// </summary>
	const string Mode2 = "tap 220 130", Sub2 = "tap 270 200", Start = "tap 123.2 384", Next = "tap 377.6 400", Replay = "tap 262.4 440";
	const string FailReplay = "tap 396.8 392", Menu = "tap 137.6 480", Hint = "tap 406.4 34.4", Info = "tap 406.4 688", Stop = "tap 416 128", Skip = "tap 42 688";

	static DotsTests()
	{
		// Walks up from the test binaries to the first folder that holds Assets/Resources, so
		// level files load wherever the tests run.
		DirectoryInfo d = new DirectoryInfo(AppContext.BaseDirectory);
		while (!Directory.Exists(Path.Combine(d.FullName, "Assets", "Resources"))) d = d.Parent;
		UnityEngine.Resources.Folder = Path.Combine(d.FullName, "Assets", "Resources");
	}

	/// <summary>The level's data as the game loads it (the test process's screen is 480x800, as the player's).</summary>
	static playdtd Level(int n)
	{
		playdtd d = new playdtd();
		// load is a non-public instance method of level2 invoked on a playdtd, so the call needs
		// playdtd to derive from level2.
		typeof(level2).GetMethod("load", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(d, new object[] { n });
		return d;
	}

	/// <summary>The stroke along the level's hintPath; a shorter one lifts the finger after that many edges.</summary>
	static string Drag(int n, int edges = int.MaxValue) { return Play.Drag(Level(n), edges); }

	/// <summary>
	/// Empty lines are dropped, so an empty tab argument adds nothing. Example: Script("", "a\nb")
	/// gives wait 1s, a, b.
	/// </summary>
	static string[] Script(params string[] lines) { return new[] { "wait 1s" }.Concat(lines.SelectMany(l => l.Split('\n')).Where(l => l != "")).ToArray(); }
	/// <summary>
	/// The timer is the last label drawn at 374.4,112, and its text lies between the first pair of
	/// quotes.
	/// </summary>
	static string Timer(List<string> dump) { return dump.Last(l => l.StartsWith("label 374.4,112,")).Split('"')[1]; }

	[Fact]
	public void DotToDotPlaysFromTheTutorialAndFailsCompletesAndNavigates()
	{
		using (Play p = new Play())
		{
			// Dumps in order: the tutorial end (0), the level 1 panel (1), the fail after a
			// one-edge stroke (2), the clear (3), the hint on level 2 (4), the info panel (5), the
			// menu after Menu (6) and the menu after Escape (7).
			p.Run(Script(Mode2, Play.Tile(1), "wait 10s", "dump", Next, "wait 2", "dump",
				Start, "wait 2", Drag(1, 1), "wait 2", "dump", FailReplay, "wait 3",
				Start, "wait 2", Drag(1), "wait 2", "dump", Replay, "wait 3", Start, "wait 2", Drag(1), "wait 2", Next, "wait 3",
				Hint, "wait 10", "dump", "wait 10s", Hint, "wait 10s", Info, "wait 2", "dump", Info, "wait 2",
				Start, "wait 2", Drag(2, 2), "wait 2", Menu, "wait 2", "dump", Play.Tile(2), "wait 2", "key Escape", "wait 2", "dump"));
			// The Tutorial's demo ends with its well-done panel; its next opens level 1.
			Assert.True(Play.Shows(p.Dump(0), "[Tutorial.well_done]") && Play.Shows(p.Dump(0), "[DottoDot/1]"));
			Assert.True(Play.Shows(p.Dump(1), "\"Nivel 1\"") && Play.Shows(p.Dump(1), "[DottoDot/1]"));
			Assert.True(Play.Shows(p.Dump(2), "[DottoDot.level_fail]"));
			Assert.True(Play.Shows(p.Dump(3), "[DottoDot.well_done]") && Play.Shows(p.Dump(3), "style=custom5"));
			// Level 2's hint draws its first edge; a second hint on the level costs nothing; info shows the balances.
			Assert.True(Play.Shows(p.Dump(4), "[DottoDot.point1_blue]") && p.Dump(4).Count(l => l.StartsWith("texture") && l.EndsWith("[]")) == 1);
			Assert.True(Play.Shows(p.Dump(5), "\"Nivel 2\"") && Play.Shows(p.Dump(5), "[DottoDot.summary]") && Play.Shows(p.Dump(5), "\"4\" style=label") && Play.Shows(p.Dump(5), "\"10\" style=label"));
			// Level 1: one failed attempt and the first clear; level 2 unlocked, with its failed attempt.
			Assert.True(Play.Shows(p.Dump(6), "\"Intentos2\"") && Play.Shows(p.Dump(6), "\"Intento 1\""));
			Assert.Contains(p.Dump(7), l => l.EndsWith("\"puntos a puntos\" style=custom9"));
			Assert.Equal(new[] { "MainScene", "Tutorial", "playdtd", "playdtd", "playdtd", "playdtd", "MainScene", "playdtd", "MainScene" }, p.Scenes());
			Dictionary<string, string> prefs = p.Prefs();
			Assert.StartsWith("0,0,1,", prefs["LEVEL2"]);
			Assert.StartsWith("2,1,0,", prefs["LEVEL2ATMPT"]);
			// A fresh start holds 5 hints, as the purchase-screen test reads; level 2's paid hint
			// leaves 4.
			Assert.Equal("4", prefs["counthint"]);
			Assert.Equal("3", prefs["SubModeIndex"]);
			p.NoErrors();
		}
		// With no hints left, the hint opens the purchase panel, and the panel's info button closes it.
		using (Play p = new Play())
		{
			p.Pref("counthint", "int", "0");
			p.Run(Script(Mode2, Play.Tile(1), "wait 10s", Next, "wait 2", Start, "wait 2", Hint, "wait 2", "dump", Info, "wait 2", "dump"));
			Assert.True(Play.Shows(p.Dump(0), "[DottoDot.summary]"));
			Assert.False(Play.Shows(p.Dump(1), "[DottoDot.summary]"));
		}
	}

	[Fact]
	public void DeadlyDotsCountsDownFromTheLevelsTimerAndFailsAtZero()
	{
		using (Play p = new Play())
		{
			// Stop, pressed five seconds in, freezes the count across dumps 2 and 3, which are
			// three seconds apart. A second Stop releases it, and forty seconds take it to 0 (dump
			// 4). Then level 1 is cleared, and Next opens level 2 at its own full timer (dump 5).
			p.Run(Script(Mode2, Sub2, Play.Tile(1), "wait 10s", "dump", Next, "wait 2", "dump",
				Start, "wait 5s", Stop, "wait 2s", "dump", "wait 3s", "dump", Stop, "wait 40s", "dump",
				FailReplay, "wait 3", Start, "wait 2", Drag(1), "wait 2", Next, "wait 3", "dump", "key Escape", "wait 2"));
			Assert.True(Play.Shows(p.Dump(0), "[Tutorial.well_done]") && Play.Shows(p.Dump(0), "[DottoDot/1]"));
			Assert.True(Play.Shows(p.Dump(1), "\"Nivel 1\""));
			Assert.Equal(Level(1).timer.ToString(), Timer(p.Dump(1)));
			// The stop freezes the countdown; after it is released the count reaches 0 and the level fails.
			Assert.True(Play.Shows(p.Dump(2), "[deadlydots.timer_bg[1]]") && int.Parse(Timer(p.Dump(2))) < Level(1).timer);
			Assert.Equal(Timer(p.Dump(2)), Timer(p.Dump(3)));
			Assert.True(Play.Shows(p.Dump(4), "[deadlydots.level_fail]") && Timer(p.Dump(4)) == "0");
			Assert.True(Play.Shows(p.Dump(5), "\"Nivel 2\"") && Timer(p.Dump(5)) == Level(2).timer.ToString());
			Assert.Equal(new[] { "MainScene", "Tutorial", "deadlydots", "deadlydots", "deadlydots", "MainScene" }, p.Scenes());
			Dictionary<string, string> prefs = p.Prefs();
			Assert.StartsWith("0,0,1,", prefs["LEVEL4"]);
			Assert.StartsWith("2,0,", prefs["LEVEL4ATMPT"]);
			Assert.Equal("9", prefs["counttimer"]);
			Assert.Equal("4", prefs["SubModeIndex"]);
			p.NoErrors();
		}
		// With full ads on, replay restarts the level in place, and it fails again at 0.
		using (Play p = new Play())
		{
			p.Set("masterdetail.xml", "fulladsdisable", "1");
			// After FailReplay the scene list keeps a single deadlydots entry, so the level
			// restarts without a scene load.
			p.Run(Script(Mode2, Sub2, Play.Tile(1), "wait 10s", Next, "wait 2", Start, "wait 40s", FailReplay, "wait 3", "dump", "wait 40s", "dump"));
			Assert.Equal(new[] { "MainScene", "Tutorial", "deadlydots" }, p.Scenes());
			Assert.False(Play.Shows(p.Dump(0), "[deadlydots.level_fail]"));
			Assert.True(Play.Shows(p.Dump(1), "[deadlydots.level_fail]") && Timer(p.Dump(1)) == "0");
		}
	}

	[Fact]
	public void EveryDotToDotLevelCanBeCompletedByItsHintPath()
	{
		using (Play p = new Play())
		{
			// Owning productId2 lifts the 20-level limit, so all 100 levels play in one run.
			p.Pref("productId2", "int", "1");
			var script = new List<string> { Mode2, Play.Tile(1), "wait 2", Skip, "wait 2" };
			// Each level adds exactly one dump, so dump n-1 belongs to level n.
			for (int n = 1; n <= 100; n++) script.AddRange(new[] { Start, "wait 1", Drag(n), "wait 1", "dump", Next, "wait 3" });
			p.Run(Script(script.ToArray()));
			for (int n = 1; n <= 100; n++)
			{
				List<string> dump = p.Dump(n - 1);
				Assert.True(Play.Shows(dump, "\"Nivel " + n + "\"") && Play.Shows(dump, n < 100 ? "style=custom5" : "[DottoDot.well_done]"), "level " + n);
			}
			Assert.Equal(100, p.Lines.Count(l => l == "sound: DottoDot.win"));
			Assert.Equal(string.Join(",", Enumerable.Repeat(1, 100)), p.Prefs()["LEVEL2_DONT"]);
			p.NoErrors();
		}
	}

	[Theory]
	[InlineData("", 20, "productId1", true)]
	[InlineData("", 19, null, false)]
	[InlineData("", 20, "productId2", false)]
	[InlineData(Sub2, 5, "productId1", true)]
	[InlineData(Sub2, 5, "productId2", false)]
	public void TheFreeLevelsEndWithTheUnlockPromptUnlessChallengerIsOwned(string tab, int level, string owned, bool prompt)
	{
		using (Play p = new Play())
		{
			string key = tab == "" ? "LEVEL2" : "LEVEL4";
			p.Pref(key, "string", Play.Arr(level));
			if (owned != null) p.Pref(owned, "int", "1");
			p.Run(Script(Mode2, tab, Play.Tile(level), "wait 2", Start, "wait 2", Drag(level), "wait 2", "dump", Next, "wait 3"));
			// The prompt shows only past the last free level: 20 in dot to dot and 5 in deadly
			// dots. productId1 does not lift it. With the prompt, Next leads to InApp instead of
			// the next level.
			Assert.Equal(prompt, Play.Shows(p.Dump(), "UnlockPrompt]") && Play.Shows(p.Dump(), "style=custom36"));
			Assert.Equal(prompt, !Play.Shows(p.Dump(), "well_done]"));
			Assert.Equal(prompt ? "InApp" : tab == "" ? "playdtd" : "deadlydots", p.Scenes().Last());
			Assert.Equal(prompt ? 1 : 0, int.Parse(p.Prefs()[key].Split(',')[level]));
			p.NoErrors();
		}
	}

	[Theory]
	[InlineData("2", false, "1")]
	[InlineData("0", false, null)]
	[InlineData("0", true, "0")]
	[InlineData("1000", false, "1000")]
	public void TheTimerStopSpendsOneTimerOncePerLevel(string timers, bool spentHere, string left)
	{
		using (Play p = new Play())
		{
			p.Pref("LEVEL4", "string", Play.Arr(2)).Pref("counttimer", "int", timers);
			// A 1 at position 1 marks a stop already used on level 2.
			p.Pref("dontusetimeragain2", "string", string.Join(",", Enumerable.Range(0, 100).Select(i => i == 1 && spentHere ? 1 : 0)));
			p.Run(Script(Mode2, Sub2, Play.Tile(2), "wait 2", Start, "wait 2", Stop, "wait 2s", "dump", "wait 3s", "dump", Stop, "wait 2", Stop, "wait 2"));
			// No stops left and none spent on the level: no button, and the countdown runs on.
			Assert.Equal(left != null, Play.Shows(p.Dump(0), "[deadlydots.timer_bg[1]]"));
			Assert.Equal(left != null, Timer(p.Dump(0)) == Timer(p.Dump(1)));
			// Four Stop taps spend at most one stop. Worked: 2 becomes 1; 0 with level 2 already
			// spent stays 0 yet still freezes the count; 1000 is not decremented.
			Assert.Equal(left ?? timers, p.Prefs()["counttimer"]);
			p.NoErrors();
		}
	}
}
