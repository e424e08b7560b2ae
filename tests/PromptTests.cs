using System.Collections.Generic;
using System.Linq;
using Xunit;

public class PromptTests
{
	// Warm-up level 1 from the menu: its tile opens the tutorial, whose skip opens the level; then the start overlay.
	static readonly string[] Level = { "wait 10s", "tap 40 260", "wait 2s", "tap 40 690", "wait 2s", "tap 123.2 384", "wait 2" };
	const string Start = "tap 123.2 384", Stroke = "drag 400 422 400 533 320 533 400 422";
	// The prompt's buttons; the result screen's replay and next; the fail screen's replay.
	const string Yes = "tap 112 500", Later = "tap 240 500", Never = "tap 368 500";
	const string Replay = "tap 262 440", Next = "tap 377 400", FailReplay = "tap 396 392";
	const string NextButton = "button 338.4,360.8,78.4,78.4 \"\" style=custom5";
	const string Url = "url: http://apps.example/engine/unity_android/";

	static string[] Script(params string[] lines) { return Level.Concat(lines).ToArray(); }
	static bool Shown(List<string> dump) { return dump.Contains("button 183,470,115,60 \"Mas tarde\" style=button"); }

	[Fact]
	public void PromptLaunchesShowReviewBuyAndMoreAppsOverTheFinishedLevelUntilAnswered()
	{
		using (Play p = new Play())
		{
			p.Set("masterdetail.xml", "reviewprompt", "1").Set("masterdetail.xml", "buyappprompt", "2").Set("masterdetail.xml", "downloadappprompt", "3");
			string[] texts = { "Te gusta el juego? Danos tu opinion.", "Compra el juego completo.", "Mas juegos gratis." };
			string[] urls = { "Review.php?pid=2358&DUC=A411", "Buy.php?pid=2358&DUC=A411", "FreeApps.php?DUC=A411&Offset=2358" };
			for (int launch = 0; launch < 3; launch++)
			{
				// Launch 1 leaves by next, launch 2 by replay: both work once the prompt is answered.
				p.Run(Script(Stroke, "wait 1s", "dump", Yes, "wait 2", "dump", launch == 0 ? Next : Replay, "wait 2s", "dump"));
				Assert.Contains("label 60,270,360,180 \"" + texts[launch] + "\" style=custom2", p.Dump(0));
				Assert.Contains(NextButton + " disabled", p.Dump(0));
				Assert.Equal(new[] { Url + urls[launch] }, p.Lines.Where(l => l.StartsWith("url:")));
				Assert.False(Shown(p.Dump(1)));
				Assert.Contains(NextButton, p.Dump(1));
				Assert.Contains(p.Dump(2), l => l.Contains(launch == 0 ? "\"Nivel 2\"" : "\"Nivel 1\""));
				p.NoErrors();
			}
		}
	}

	[Fact]
	public void PromptShowsOnlyAfterACompletedLevelAndLaterClosesItForTheLaunchNeverForGood()
	{
		using (Play p = new Play())
		{
			p.Set("masterdetail.xml", "reviewprompt", "1");
			// Launch 1: not while playing, not after a failed stroke; after the win it shows; "later" closes it for this launch.
			p.Run(Script("dump", "drag 400 422 400 533", "wait 1s", "dump", FailReplay, "wait 2s", Start, "wait 2", Stroke, "wait 1s", "dump",
				Later, "wait 2", Replay, "wait 2s", Start, "wait 2", Stroke, "wait 1s", "dump"));
			Assert.Equal(new[] { false, false, true, false }, Enumerable.Range(0, 4).Select(n => Shown(p.Dump(n))));
			Assert.Contains(p.Dump(1), l => l.Contains("[level1.level_fail]"));
			Assert.False(p.Printed("url:"));
			// Launch 6 (1+5): it shows again; "never" keeps it away on launch 11, whose start turns ShowPromptOnce to 4.
			p.Pref("PromptCounterstr", "int", "5");
			p.Run(Script(Stroke, "wait 1s", "dump", Never, "wait 2", "dump"));
			Assert.True(Shown(p.Dump(0)));
			Assert.Contains(NextButton, p.Dump(1));
			Assert.Equal("1", p.Prefs()["RevpromptnotShow"]);
			p.Pref("PromptCounterstr", "int", "10");
			p.Run(Script("prefs", Stroke, "wait 1s", "dump"));
			Assert.Contains("  ShowPromptOnce = 4", p.Lines);
			Assert.False(Shown(p.Dump()));
			Assert.Contains(NextButton, p.Dump());
			p.NoErrors();
		}
	}

	[Fact]
	public void WaitTimerShowsAfterItsLevelPlaysCountsDownAndLetsContinueOnlyAtZero()
	{
		using (Play p = new Play())
		{
			p.Set("masterdetail.xml", "waittimernewstatus", "1").Set("masterdetail.xml", "waittimerdaycount", "2").Set("masterdetail.xml", "waittimer", "3:2");
			const string Continue = "tap 214 552", Buy = "tap 166 472";
			string[] play = { Start, "wait 2", Stroke, "wait 1s", Replay, "wait 2s" };
			// Plays 1 and 2: the menu's level tap and a replay; then the wait screen; plays 3 and 4 bring it back for Buy.
			p.Run(Script(new[] { Stroke, "wait 1s", Replay, "wait 2", "dump", Continue, "wait 2s", "dump", "wait 3s", "dump", Continue, "wait 2", "dump" }
				.Concat(play).Concat(play).Concat(new[] { "dump", Buy, "wait 1s" }).ToArray()));
			Assert.Contains("label 192,376,64,64 \"3 segundos\" style=custom20", p.Dump(0));
			Assert.Contains("button 10.6,2.4,64,64 \"\" style=custom37 disabled", p.Dump(0));
			Assert.Contains(p.Dump(1), l => l.StartsWith("label 192,376,64,64 \"") && !l.Contains("\"0 segundos\"") && !l.Contains("\"3 segundos\""));
			Assert.Contains("button 182.4,520,64,64 \"\" style=custom22 disabled", p.Dump(1));
			Assert.Contains("label 192,376,64,64 \"0 segundos\" style=custom20", p.Dump(2));
			Assert.Contains("button 182.4,520,64,64 \"\" style=custom22", p.Dump(2));
			Assert.DoesNotContain(p.Dump(3), l => l.Contains("segundos"));
			Assert.Contains("button 10.6,2.4,64,64 \"\" style=custom37", p.Dump(3));
			Assert.Contains(p.Dump(4), l => l.Contains("segundos"));
			Assert.Equal("scene: InApp", p.Lines.Last(l => l.StartsWith("scene:")));
			p.NoErrors();
		}
	}
}
