/*
 * Checks the level-select menu through Play scripts. It covers which tab shows which sub-mode's
 * stored array, where a tapped level leads (Tutorial, its game or the purchase screen), the
 * free-level thresholds per sub-mode and product, the reset and exit prompts, Back handling and
 * the options rows. Prefs are seeded before a run, and the checks read dumps, scene lines and
 * prefs afterwards.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class MenuTests
{
	// Taps on the 480x800 level select: mode tabs, sub-mode tabs, footer, prompts, options overlay.
	const string Mode2 = "tap 220 130", Mode3 = "tap 400 130", Sub1 = "tap 30 200", Sub2 = "tap 270 200";
	/// <summary>
	/// Yes and No answer the reset prompt.
	/// </summary>
	const string Reset = "tap 400 740", Exit = "tap 40 740", Yes = "tap 200 550", No = "tap 400 550";
	const string Options = "tap 450 80";
	// Scrolls the grid so that levels 36-45 are on screen.
	const string Scroll = "drag 240 300 240 350 240 400\nwait 2s";

	/// <summary>
	/// Open level buttons use style custom0 and locked ones custom1, so only open levels count.
	/// </summary>
	static int Open(List<string> dump) { return dump.Count(l => l.StartsWith("button") && l.EndsWith("style=custom0")); }
	/// <summary>
	/// Unlike DotsTests.Script, this keeps empty entries, so an empty tabs argument stays as an
	/// empty script line.
	/// </summary>
	static string[] Script(params string[] lines) { return new[] { "wait 1s" }.Concat(lines.SelectMany(l => l.Split('\n'))).ToArray(); }

	[Fact]
	public void StartShowsTheLevelSelect()
	{
		using (Play p = new Play())
		{
			p.Run("wait 10s", "dump");
			Assert.True(p.Has("scene: MainScene"));
			var dump = p.Dump();
			Assert.Contains(dump, l => l.Contains("\"Preparatorio\""));
			Assert.Contains(dump, l => l.Contains("\"Temporizador del calentamiento\""));
			Assert.Equal(1, dump.Count(l => l.StartsWith("button") && l.Contains(" \"1\" style=custom0")));
			Assert.DoesNotContain(p.Lines, l => l.StartsWith("error:"));
		}
	}

	[Fact]
	public void TabsShowEachSubModesStoredArray()
	{
		using (Play p = new Play())
		{
			// Sub-modes 1..6 keep their levels under LEVEL1, LEVEL6, LEVEL2, LEVEL4, LEVEL3, LEVEL5.
			string[] keys = { "LEVEL1", "LEVEL6", "LEVEL2", "LEVEL4", "LEVEL3", "LEVEL5" };
			for (int i = 0; i < 6; i++) p.Pref(keys[i], "string", Play.Arr(i + 1));
			p.Run(Script("dump", Sub2, "dump", Mode2, "dump", Sub2, "dump", Mode3, "dump", Sub2, "dump", Sub1, "dump", "tap 30 130", "dump"));
			// Worked: sub-mode i gets i open levels, so each count names the array its tab reads.
			// After sub-modes 1 to 6, Sub1 in mode 3 shows 5 again, and the first mode tab returns
			// to 1.
			Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 5, 1 }, Enumerable.Range(0, 8).Select(n => Open(p.Dump(n))));
			Assert.Contains(p.Dump(2), l => l.Contains("\"puntos a puntos\""));
			Assert.Contains(p.Dump(5), l => l.Contains("\"Problema de tiempo\" style=custom9"));
			p.NoErrors();
		}
	}

	[Theory]
	[InlineData("", "level1")]
	[InlineData(Sub2, "warmup_timer")]
	[InlineData(Mode2, "playdtd")]
	[InlineData(Mode2 + "\n" + Sub2, "deadlydots")]
	public void UnlockedLevelOpensItsGameAndLevelOneTheTutorial(string tabs, string game)
	{
		using (Play p = new Play())
		{
			foreach (string k in new[] { "LEVEL1", "LEVEL6", "LEVEL2", "LEVEL4" }) p.Pref(k, "string", Play.Arr(2));
			// In each case level 1 first opens the Tutorial; "load MainScene" returns to the menu,
			// and level 2 then opens the game itself.
			p.Run(Script(tabs, Play.Tile(1), "wait 2", "load MainScene", "wait 2", tabs, Play.Tile(2), "wait 2"));
			Assert.Equal(new[] { "scene: MainScene", "scene: Tutorial", "scene: MainScene", "scene: " + game }, p.Lines.Where(l => l.StartsWith("scene:")));
		}
	}

	[Fact]
	public void LockedLevelPastTheThresholdOpensThePurchaseScreen()
	{
		using (Play p = new Play())
		{
			// Nothing is seeded, so these taps open no game, only the InApp scene.
			p.Run(Script(Play.Tile(5), "wait 2", Scroll, "tap 400 540", "wait 2", "tap 30 620", "wait 2"));
			Assert.Equal(new[] { "scene: MainScene", "scene: InApp" }, p.Lines.Where(l => l.StartsWith("scene:")));
			p.NoErrors();
		}
	}

	[Theory]
	[InlineData(Sub2, 10, 11, null)]
	[InlineData(Mode2, 20, 21, null)]
	[InlineData(Mode2 + "\n" + Sub2, 5, 6, null)]
	[InlineData(Mode3, 0, 1, null)]
	[InlineData(Mode3 + "\n" + Sub2, 0, 1, null)]
	[InlineData(Sub2, 10, 11, "productId1")]
	[InlineData(Mode2, 20, 21, "productId2")]
	[InlineData(Mode3, 0, 2, "productId3")]
	public void LockThresholdsPerSubMode(string tabs, int lastFree, int firstPaid, string owned)
	{
		using (Play p = new Play())
		{
			// A purchase of another product leaves the gate in place.
			p.Pref(owned ?? (tabs.StartsWith(Mode2) ? "productId1" : "productId2"), "int", "1");
			var script = Script(tabs).ToList();
			// No levels are seeded, so each tile tapped is locked. Mode 3 has no free level, so
			// only firstPaid is tapped there.
			if (lastFree > 0) script.AddRange(new[] { Play.Tile(lastFree), "wait 2" });
			p.Run(script.Concat(new[] { Play.Tile(firstPaid), "wait 2" }).ToArray());
			Assert.Equal(owned == null, p.Has("scene: InApp"));
			// Owning the product leaves only MainScene; otherwise the purchase screen adds a
			// second scene line.
			Assert.Equal(owned == null ? 2 : 1, p.Lines.Count(l => l.StartsWith("scene:")));
		}
	}

	[Fact]
	public void ResetNoKeepsProgressYesReseedsOnlyTheSubMode()
	{
		using (Play p = new Play())
		{
			foreach (string k in new[] { "LEVEL1", "LEVEL6" })
			{
				// Both sub-modes get 11 open levels, 100 attempt counts of 2 and a _DONT entry, so
				// the reach of a reset can be told apart.
				p.Pref(k, "string", Play.Arr(11)).Pref(k + "ATMPT", "string", Play.Arr(100, 2)).Pref(k + "_DONT", "string", "1,1");
			}
			p.Run(Script(Reset, "wait 2", No, "wait 2", "dump", Reset, "wait 2", Yes, "wait 2", "dump"));
			Assert.Equal(11, Open(p.Dump(0)));
			Assert.Equal(1, Open(p.Dump(1)));
			var prefs = p.Prefs();
			Assert.Equal(Play.Arr(1), prefs["LEVEL1"]);
			Assert.Equal(Play.Arr(100, 0), prefs["LEVEL1ATMPT"]);
			// Only sub-mode 1 is reset: its attempts go back to zeros and its _DONT key is
			// removed, while LEVEL6 keeps all three values.
			Assert.False(prefs.ContainsKey("LEVEL1_DONT"));
			Assert.Equal(Play.Arr(11), prefs["LEVEL6"]);
			Assert.Equal(Play.Arr(100, 2), prefs["LEVEL6ATMPT"]);
			Assert.Equal("1,1", prefs["LEVEL6_DONT"]);
			p.NoErrors();
		}
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void ResetOfAMasterSubModeOpensLevelOneOnlyWithMasterPro(bool pro)
	{
		using (Play p = new Play())
		{
			if (pro) p.Pref("productId3", "int", "1");
			foreach (string k in new[] { "LEVEL3", "LEVEL5" }) p.Pref(k, "string", Play.Arr(15));
			p.Run(Script(Mode3, Sub2, Reset, "wait 2", Yes, "wait 2", "dump"));
			var prefs = p.Prefs();
			Assert.Equal(Play.Arr(15), prefs["LEVEL3"]);
			// Reset of sub-mode 6 opens its level 1 only with Master Pro, and LEVEL3 stays as
			// seeded.
			Assert.Equal(pro ? Play.Arr(1) : Play.Arr(0), prefs["LEVEL5"]);
			Assert.Equal(pro ? 1 : 0, Open(p.Dump()));
		}
	}

	[Fact]
	public void ExitPromptLeadsToTheBlankPageAndQuit()
	{
		using (Play p = new Play())
		{
			// The prompt's first button prints the free-apps link and the second closes it. After
			// reopening, the button at 150,600 leads to the blank page and then to quit.
			p.Run(Script(Exit, "wait 2", "dump", "tap 190 430", "tap 350 600", "wait 2", "dump", Exit, "wait 2", "tap 150 600", "wait 2s", "dump", "wait 10s"));
			Assert.Contains(p.Dump(0), l => l.Contains("[MainScene.eprompt]"));
			Assert.True(p.Printed("url: http://apps.example/engine/unity_android/FreeApps.php?"));
			Assert.DoesNotContain(p.Dump(1), l => l.Contains("[MainScene.eprompt]"));
			Assert.Contains(p.Dump(2), l => l.Contains("[BlankPage.Splash]"));
			Assert.Equal("quit", p.Lines.Last());
			Assert.False(p.Prefs().ContainsKey("SubModeIndex"));
			p.NoErrors();
		}
	}

	[Fact]
	public void BackTogglesTheExitPrompt()
	{
		using (Play p = new Play())
		{
			// Back opens and closes it; after the footer button opened it, one Back closes it; not over the options overlay.
			p.Run(Script("key Escape", "dump", "key Escape", "dump", Exit, "wait 2", "key Escape", "dump", Options, "wait 2", "key Escape", "tap 240 80", "wait 2", "dump"));
			// Dumps: after one Back, after a second Back, after Back following the footer button,
			// and after Back over the options overlay.
			Assert.Equal(new[] { true, false, false, false }, Enumerable.Range(0, 4).Select(n => p.Dump(n).Any(l => l.Contains("[MainScene.eprompt]"))));
		}
	}

	[Fact]
	public void OptionsRowsOpenTheirAboutPagesShareAndSocialLinks()
	{
		using (Play p = new Play())
		{
			var script = new List<string>();
			foreach (int y in new[] { 100, 170, 230, 360 }) script.AddRange(new[] { Options, "wait 2", "tap 300 " + y, "wait 1s", "dump", "key Escape", "wait 2" });
			script.AddRange(new[] { "tap 300 290", "tap 300 420", "tap 370 420", "tap 300 470", "tap 370 470", "tap 240 80", "wait 2", "dump" });
			p.Run(Script(script.ToArray()));
			// Row 230 plays a sound instead of opening a page, so its marker is the wav file.
			string[] pages = { "[about_com.about_company]", "[about_com.AboutProduct]", "waterdrop24.wav", "[Feedback/Prompt]" };
			for (int i = 0; i < 4; i++)
				Assert.Equal(new[] { i }, Enumerable.Range(0, 4).Where(j => p.Dump(i).Any(l => l.Contains(pages[j]))));
			Assert.Equal(4, p.Lines.Count(l => l == "scene: about_com"));
			Assert.True(p.Printed("share: Comprobar esta aplicaci"));
			Assert.Equal(new[] { "url: https://plus.google.com/u/0/100000000000000000001", "url: https://www.facebook.com/examplepage?ref=tn_tnmn",
				"url: https://plus.google.com/b/100000000000000000002/100000000000000000002/posts", "url: https://www.facebook.com/examplepage?ref=tn_tnmn" },
				p.Lines.Where(l => l.StartsWith("url:")));
			// After the close tap at 240,80, the overlay's background is gone.
			Assert.DoesNotContain(p.Dump(4), l => l.Contains("[MainScene.trans_bg]"));
			p.NoErrors();
		}
	}
}
