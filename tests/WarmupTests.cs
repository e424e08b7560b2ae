/*
 * Runs the warm-up scenes through Play and checks scene lines, dumps, sounds and the prefs and ID
 * files left behind. Level data comes from level2's getLevel methods, called by reflection, and
 * Drag turns a level's hint path into a drag line; a drag of fewer edges than the path is a
 * failing stroke. Tests seed prefs first (level arrays, hint balance, owned product keys), and one
 * sets MainScene's level field through Setup. The checks read the LEVEL1 or LEVEL6 arrays and
 * their ATMPT counts, counthint and counttimer with their ID10 and ID11 files.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

// The warm-up scenes (level1, warmup_timer) and the Tutorial of sub-modes 1 and 2, at 480x800.
public class WarmupTests
{
	/// <summary>
	/// Level1 and Level2 are the select grid's first two tiles, as Play.Tile gives them: Tile(2) is
	/// column (2-1)%5 = 1, x 130, row 0, y 260.
	/// </summary>
	const string Level1 = "tap 30 260", Level2 = "tap 130 260", Sub2 = "tap 270 200", Skip = "tap 42 688";
	const string Start = "tap 123.2 384", Hint = "tap 406 34", Info = "tap 406 688", Stop = "tap 416 128", Unlock = "tap 176 496";
	// Result screens, their buttons turned by -15 degrees: next (or the unlock button), replay, main menu; the fail screen's replay.
	const string Next = "tap 377 400", Replay = "tap 262 440", Menu = "tap 137 480", FailReplay = "tap 397 392";

	/// <summary>
	/// Sorting by MetadataToken follows the methods' definition order in level2, which the tests
	/// take as level order.
	/// </summary>
	static readonly MethodInfo[] Loaders = typeof(level2).GetMethods().Where(m => m.Name.StartsWith("getLevel")).OrderBy(m => m.MetadataToken).ToArray();

	/// <summary>
	/// Loads level n into a new level2 by calling Loaders[n-1], so Level(1) uses the first getLevel
	/// method.
	/// </summary>
	static level2 Level(int n)
	{
		level2 l = new level2();
		Loaders[n - 1].Invoke(l, null);
		return l;
	}

	/// <summary>A drag through level n's dots along its hint path, or along its first edges only.</summary>
	static string Drag(int n, int edges = 100) { return Play.Drag(Level(n), edges); }

	/// <summary>
	/// The level title control at the top of the play screen, e.g. Label("Nivel 1").
	/// </summary>
	static string Label(string text) { return "label 158.4,0,150,75 \"" + text + "\" style=label"; }

	[Fact]
	public void WarmUpClearsFailsAndMovesOnWithHintAndInfo()
	{
		using (Play p = new Play())
		{
			// Dumps in order: 0 the start overlay, 1 the hint mid-draw, 2 the win, 3 the failed
			// stroke on level 2, 4 the summary opened by Info, 5 the same screen after Info closes
			// it. The second tile tap goes straight to level1, so Tutorial appears once in the
			// scene list.
			p.Run("wait 1s", Level1, "wait 2", Skip, "wait 2", "dump",
				Start, "wait 2", Hint, "wait 45", "dump", "wait 3s", Hint, "wait 4s",
				Drag(1), "wait 2", "dump",
				Next, "wait 2", Start, "wait 2", Drag(2, 1), "wait 2", "dump",
				FailReplay, "wait 2", Start, "wait 2", Drag(2, 1), "wait 2", Menu, "wait 2",
				Level2, "wait 2", Start, "wait 2", Info, "wait 2", "dump", Info, "wait 2", "dump", "key Escape", "wait 2");
			Assert.Equal(new[] { "MainScene", "Tutorial", "level1", "level1", "level1", "MainScene", "level1", "MainScene" }, p.Scenes());
			Assert.Contains(Label("Nivel 1"), p.Dump(0));
			Assert.Equal(2, p.Dump(1).Count(l => l.EndsWith(" []"))); // the hint has drawn two edges after 1.5 s
			Assert.True(Play.Shows(p.Dump(2), "[level1.well_done]"));
			Assert.Contains(Label("Nivel 2") + " disabled", p.Dump(3));
			Assert.True(Play.Shows(p.Dump(3), "[level1.level_fail]"));
			Assert.True(Play.Shows(p.Dump(4), "[level1.summary]"));
			Assert.False(Play.Shows(p.Dump(5), "[level1.summary]"));
			Assert.Equal(1, p.Lines.Count(l => l == "sound: level1.win"));
			var prefs = p.Prefs();
			// In the array 0 means open and 1 locked: clearing level 1 opens level 2, level 3
			// stays locked.
			Assert.StartsWith("0,0,1,", prefs["LEVEL1"]);
			// Level 1 took one attempt and level 2 two failed ones.
			Assert.StartsWith("1,2,0,", prefs["LEVEL1ATMPT"]);
			Assert.Equal("4", prefs["counthint"]);
			// The hint balance is mirrored into both the persistent and the cache ID10.txt.
			Assert.Equal("4", p.Read("persistent", "ID10.txt"));
			Assert.Equal("4", p.Read("cache", "ID10.txt"));
			Assert.Equal("1", prefs["SubModeIndex"]);
			p.NoErrors();
		}
	}

	[Fact]
	public void WarmUpTimerCountsDownStopsForOneTimerAndFailsAtZero()
	{
		using (Play p = new Play())
		{
			// Stop is tapped twice: dumps 1 and 2, three seconds apart, show the same frozen
			// value, and after the second Stop the timer runs out to 0 and fails the level.
			p.Run("wait 1s", Sub2, "wait 2", Level1, "wait 2", Skip, "wait 2", "dump",
				Start, "wait 2s", Stop, "wait 2s", "dump", "wait 3s", "dump", Stop, "wait 30s", "dump");
			Assert.Equal("warmup_timer", p.Scenes().Last());
			string timer = "label 374.4,112,100,50 \"";
			// Level(1).timer is the level data's start value, shown before any count.
			Assert.Contains(timer + Level(1).timer + "\" style=label", p.Dump(0));
			string stopped = p.Dump(1).Single(l => l.StartsWith(timer));
			Assert.NotEqual(timer + Level(1).timer + "\" style=label", stopped);
			Assert.Contains(stopped, p.Dump(2));
			Assert.Contains(timer + "0\" style=label", p.Dump(3));
			Assert.True(Play.Shows(p.Dump(3), "[warmup_timer.level_fail]"));
			var prefs = p.Prefs();
			Assert.Equal("9", prefs["counttimer"]);
			Assert.Equal("9", p.Read("persistent", "ID11.txt"));
			Assert.StartsWith("1,0,", prefs["LEVEL6ATMPT"]);
			p.NoErrors();
		}
	}

	[Theory]
	[InlineData("", "level1")]
	[InlineData(Sub2, "warmup_timer")]
	public void TutorialPlaysItsDemoAndNextOpensLevelOne(string tab, string game)
	{
		using (Play p = new Play())
		{
			// With an empty tab line the tutorial leads to level1, with Sub2 to warmup_timer; the
			// demo ends within the six second wait.
			p.Run("wait 1s", tab, "wait 2", Level1, "wait 2", "dump", "wait 6s", "dump", Next, "wait 2", "dump");
			Assert.False(Play.Shows(p.Dump(0), "[Tutorial.well_done]"));
			Assert.True(Play.Shows(p.Dump(1), "[Tutorial.well_done]"));
			Assert.Equal(new[] { "MainScene", "Tutorial", game }, p.Scenes());
			Assert.Contains(Label("Nivel 1"), p.Dump(2));
			p.NoErrors();
		}
	}

	[Fact]
	public void EveryLevelIsTracedToItsEndAlongItsHintPath()
	{
		using (Play p = new Play())
		{
			// Owning productId1 keeps the free-level limit from locking any level during the
			// hundred clears.
			p.Pref("productId1", "int", "1");
			var script = new List<string> { "wait 1s", Level1, "wait 2", Skip, "wait 2" };
			// Each level is started, traced fully and left by Next; the last one is dumped
			// instead.
			for (int n = 1; n <= 100; n++) script.AddRange(new[] { Start, "wait 2", Drag(n), "wait 2", n < 100 ? Next : "dump", "wait 2" });
			p.Run(script.ToArray());
			Assert.Equal(100, p.Lines.Count(l => l == "sound: level1.win"));
			Assert.Contains(Label("Nivel 100") + " disabled", p.Dump());
			Assert.True(Play.Shows(p.Dump(), "[level1.well_done]"));
			// Every level ends with one attempt, and Arr(100) means all hundred entries open.
			Assert.Equal(Play.Arr(100, 1), p.Prefs()["LEVEL1ATMPT"]);
			Assert.Equal(Play.Arr(100), p.Prefs()["LEVEL1"]);
			p.NoErrors();
		}
	}

	[Theory]
	[InlineData("level1", 40, null, true)]
	[InlineData("level1", 40, "ResponseShare", false)]
	[InlineData("level1", 70, "ResponseShare", true)]
	[InlineData("level1", 40, "productId1", false)]
	[InlineData("level1", 70, "productId1", false)]
	[InlineData("warmup_timer", 10, null, true)]
	[InlineData("warmup_timer", 10, "productId1", false)]
	public void ClearingTheLastFreeLevelLocksTheNextUnlessBoughtOrShared(string scene, int level, string owned, bool locked)
	{
		string key = scene == "level1" ? "LEVEL1" : "LEVEL6";
		using (Play p = new Play())
		{
			// Arr(level) opens indices 0 to level-1; for level 40 index 40, level 41's entry,
			// stays 1, and the later check reads that index to see whether clearing opened it.
			p.Pref(key, "string", Play.Arr(level));
			if (owned != null) p.Pref(owned, "int", "1");
			// The level select's tap on the level, which sets its number before loading the scene.
			p.Setup = game => game.GetType("MainScene").GetField(scene == "level1" ? "level1" : "level2").SetValue(null, level);
			p.Run("wait 1s", "load " + scene, "wait 2", Start, "wait 2", Drag(level), "wait 2", "dump", Next, "wait 2", "dump");
			Assert.Equal(locked ? "1" : "0", p.Prefs()[key].Split(',')[level]);
			Assert.Equal(locked, Play.Shows(p.Dump(0), "[" + scene + ".UnlockPrompt]"));
			// A locked next level sends Next to InApp; otherwise the next level loads in the same
			// scene.
			Assert.Equal(locked ? "InApp" : scene, p.Scenes().Last());
			if (!locked) Assert.Contains(Label("Nivel " + (level + 1)), p.Dump(1));
			p.NoErrors();
		}
	}

	[Theory]
	[InlineData(0, false, 0)]
	[InlineData(0, true, 0)]
	[InlineData(1, false, 0)]
	[InlineData(999, false, 998)]
	[InlineData(1000, false, 1000)]
	public void HintCostsOneOncePerLevelUnlessUnlimited(int balance, bool paidHere, int left)
	{
		using (Play p = new Play())
		{
			p.Pref("counthint", "int", balance.ToString());
			if (paidHere) p.Pref("dontusehintagain1", "string", "1" + string.Concat(Enumerable.Repeat(",0", 99)));
			// The panel replaces the hint only with a zero balance and no payment already made for
			// level 1; balances 1 to 999 pay once, e.g. 999 drops to 998 even with two taps, since
			// the level's dontusehintagain1 entry becomes 1, while 1000 is left untouched.
			bool panel = balance == 0 && !paidHere, spends = balance > 0 && balance < 1000;
			// Without the panel the empty lines leave those steps out; with it, Info closes the
			// panel, Hint reopens it and Unlock leads to InApp.
			p.Run("wait 1s", "load level1", "wait 2", Start, "wait 2", Hint, "wait 2", "dump", "wait 4s", Hint, "wait 2", "dump",
				panel ? Info : "", "wait 2", "dump", panel ? Hint : "", "wait 2", panel ? Unlock : "", "wait 2");
			foreach (int n in new[] { 0, 1 })
			{
				Assert.Equal(panel, Play.Shows(p.Dump(n), "[level1.summary]"));
				Assert.Equal(!panel, p.Dump(n).Any(l => l.EndsWith(" []")));
			}
			Assert.False(Play.Shows(p.Dump(2), "[level1.summary]")); // the panel's info button closes it
			Assert.Equal(panel, p.Scenes().Last() == "InApp");
			var prefs = p.Prefs();
			Assert.Equal(left.ToString(), prefs["counthint"]);
			Assert.Equal(paidHere || spends ? "1" : "0", prefs["dontusehintagain1"].Split(',')[0]);
			// ID10.txt is written only when a hint is actually paid for.
			Assert.Equal(spends, File.Exists(Path.Combine(p.Data, "persistent", "ID10.txt")));
		}
	}

	[Theory]
	[InlineData("level1", "LEVEL1")]
	[InlineData("warmup_timer", "LEVEL6")]
	public void FailsCountAsAttemptsUntilTheFirstClear(string scene, string key)
	{
		using (Play p = new Play())
		{
			// One edge of level 1's hint path fails the stroke; the full path clears it.
			string fail = Drag(1, 1), clear = Drag(1);
			p.Run("wait 1s", "load " + scene, "wait 2", Start, "wait 2", fail, "wait 2", FailReplay, "wait 2", Start, "wait 2", clear, "wait 2",
				Replay, "wait 2", Start, "wait 2", fail, "wait 2", FailReplay, "wait 2", Start, "wait 2", clear, "wait 2");
			Assert.Equal(2, p.Lines.Count(l => l == "sound: " + scene + ".win"));
			Assert.Equal(2, p.Lines.Count(l => l == "sound: " + scene + ".lose"));
			// Four plays give two wins and two losses, yet the count is 2: the fail and the clear
			// before the first clear count, the replay after it adds none.
			Assert.StartsWith("2,0,", p.Prefs()[key + "ATMPT"]);
		}
	}
}
