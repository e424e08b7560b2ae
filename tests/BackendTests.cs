/*
 * Drives the game through Play scripts against its local test server and checks the backend
 * behaviour. It covers which server pages a start requests, what a start keeps in prefs and files
 * for an offline start, how full ads, the feedback form and the password-protected testing module
 * react, and how master and masterdetail values are parsed. Each test seeds server or pref data,
 * runs a script of taps, waits and dumps, then reads the dumps, the output lines, the server log
 * and the prefs. Some tests read or call static members of JalvonixEngineData by reflection,
 * through the assembly that Setup hands over.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

public class BackendTests
{
	// Taps on the 480x800 screens: a menu tab, the full ad, the exit prompt, the feedback page, the testing module.
	const string Tab = "tap 30 200\nwait 5", Taps = Tab + "\n" + Tab + "\n" + Tab;
	/// <summary>
	/// Skip closes a full ad, TheAd taps its picture and RemoveAds leads to the InApp scene, as the
	/// full-ad test shows; Yes carries no wait, so scripts add one after it.
	/// </summary>
	const string Skip = "tap 380 100\nwait 5", RemoveAds = "tap 40 100\nwait 5", TheAd = "tap 240 500\nwait 5", Yes = "tap 150 500";
	const string Feedback = "tap 450 80\nwait 3\ntap 300 365\nwait 5", Email = "tap 70 250", Message = "tap 70 400", List = "tap 70 310\nwait 2";
	const string Submit = "tap 260 630\nwait 5", NoteOk = "tap 240 465\nwait 2", PassOk = "tap 230 200\nwait 5", PassCancel = "tap 320 200\nwait 2";
	/// <summary>
	/// MenuOn is the dump line of the level-1 button, and the same line ending in " disabled" shows
	/// an overlay blocking the menu. AdWindow is the full-screen window that a full ad draws.
	/// </summary>
	const string MenuOn = "button 9.6,235,64,64 \"1\" style=custom0", AdWindow = "window 0,0,480,800 \"\" style=window";

	/// <summary>
	/// GetField returns null for an unknown name, so Static then throws instead of yielding null.
	/// </summary>
	static FieldInfo Field(Assembly game, string name) { return game.GetType("JalvonixEngineData").GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static); }
	static object Static(Assembly game, string name) { return Field(game, name).GetValue(null); }

	[Fact]
	public void FreshStartFetchesTheConfigAndTheNextStartReadsItBack()
	{
		using (Play p = new Play())
		{
			p.Set("masterdetail.xml", "fulladsdisable", "1").Set("masterdetail.xml", "fulladsstart", "1");
			p.Run("wait 5s");
			foreach (string page in new[] { "/Master.php?", "/masterdetail.php?", "/appregistration.php?", "/default_banner.php?", "/AdsFullReq.php?" })
				Assert.Contains(p.Server.Log, l => l.Contains(page));
			Dictionary<string, string> prefs = p.Prefs();
			Assert.Contains("8:Mas Apps", prefs["Master"]);
			Assert.Contains("<fulladsstart>1</fulladsstart>", prefs["NewMasterDetailResponse"]);
			Assert.Equal("1", prefs["Appregister"]);
			Assert.Equal("dfa1", prefs["FullAduniqueKey"]);
			string png = Path.Combine(p.Data, "persistent", "defaultFullAd.png");
			Assert.True(File.Exists(png));
			// Offline, the start ad shows the saved default ad.
			p.StopServer();
			p.Run("wait 3s", "dump");
			Assert.True(p.Has("scene: MainScene"));
			Assert.Contains(p.Dump(), l => l.StartsWith("texture") && l.Contains("[file://" + png + "]"));
			p.NoErrors();
		}
	}

	[Fact]
	public void WithoutTheServerTheMenuOpensAndFeedbackSaysTryLater()
	{
		using (Play p = new Play(noServer: true))
		{
			p.Run("wait 10s", "dump", Feedback, Email, "type ab@mail.com", Message, "type hola", Submit, "dump");
			Assert.Contains(MenuOn, p.Dump(0));
			Assert.True(Play.Shows(p.Dump(1), "\"Por favor intente despu"));
			p.NoErrors();
		}
	}

	[Fact]
	public void FullAdAfterMenuTapsSkipsOpensItsLinkOrTheStore()
	{
		using (Play p = new Play())
		{
			p.Set("masterdetail.xml", "fulladsdisable", "1");
			// Two tab taps leave the menu open (dump 0), the third brings the full ad over a
			// disabled menu (dump 1), and Skip closes it (dump 2). Each later round of three tabs
			// shows the ad again: once to follow its link and once to leave for InApp.
			p.Run("wait 10s", Tab, Tab, "dump", Tab, "dump", Skip, "dump", Taps, TheAd, Taps, RemoveAds);
			Assert.Contains(MenuOn, p.Dump(0));
			Assert.Contains(AdWindow, p.Dump(1));
			Assert.Contains(MenuOn + " disabled", p.Dump(1));
			Assert.DoesNotContain(AdWindow, p.Dump(2));
			Assert.Contains(MenuOn, p.Dump(2));
			Assert.True(p.Has("url: http://apps.example/engine/unity_android/Ad.php?Id=101&PID=2358"));
			// The click report carries the ad's target URL-escaped in its Target parameter, so it
			// must name the same address that was opened.
			Assert.Contains(p.Server.Log, l => l.Contains("/AdsFullClick.php?Duc=A411&PID=2358&Target=http%3A%2F%2Fapps.example%2Fengine%2Funity_android%2FAd.php%3FId%3D101%26PID%3D2358"));
			Assert.Equal("scene: InApp", p.Lines.Last(l => l.StartsWith("scene:")));
			p.NoErrors();
		}
	}

	[Fact]
	public void StartAndExitAdsFollowTheirSwitches()
	{
		using (Play p = new Play())
		{
			p.Set("masterdetail.xml", "fulladsdisable", "1").Set("masterdetail.xml", "fulladsstart", "1").Set("masterdetail.xml", "fulladsend", "1");
			// With all three switches on, the start ad is up at dump 0 and Skip reveals the menu.
			// After Escape and Yes, the exit ad shows over the blank splash (dump 2), and skipping
			// it makes "quit" the last line.
			p.Run("wait 2s", "dump", Skip, "dump", "key Escape", "wait 3", Yes, "wait 5s", "dump", Skip, "wait 5s");
			Assert.Contains(AdWindow, p.Dump(0));
			Assert.Contains(MenuOn, p.Dump(1));
			Assert.Contains("texture 0,0,480,800 [BlankPage.Splash]", p.Dump(2));
			Assert.Contains(AdWindow, p.Dump(2));
			Assert.Equal("quit", p.Lines.Last());
			p.NoErrors();
		}
		using (Play p = new Play())
		{
			p.Set("masterdetail.xml", "fulladsdisable", "1");
			p.Run("wait 10s", "dump", "key Escape", "wait 3", Yes, "wait 5s");
			Assert.DoesNotContain(AdWindow, p.Dump());
			Assert.Contains(MenuOn, p.Dump());
			Assert.True(p.Has("quit"));
		}
	}

	[Fact]
	public void DontKeepActivitiesShowsTheWarningAndOpensTheSettings()
	{
		using (Play p = new Play { Flags = new[] { "--dont-keep-activities" } })
		{
			p.Run("wait 10s", "dump", "tap 230 540", "wait 2");
			Assert.True(Play.Shows(p.Dump(), "turn off 'Don't Keep Activities'"));
			Assert.Contains(MenuOn + " disabled", p.Dump());
			Assert.True(p.Has("settings: developer options"));
			p.NoErrors();
		}
	}

	[Fact]
	public void FeedbackChecksTheFieldsSendsTheMessageAndShowsTheAnswer()
	{
		using (Play p = new Play())
		{
			// There are four submits, each followed by a dump and NoteOk: an empty form, an email
			// with no domain, a full email with no message, and a message after two List taps. The
			// email is typed in two parts, so the sent address is their join.
			p.Run("wait 10s", Feedback, Submit, "dump", NoteOk, Email, "type a-b_c+1", Submit, "dump", NoteOk, Email, "type @mail.com", Submit, "dump",
				NoteOk, Message, "type Me gusta & mucho", List, List, Submit, "dump", NoteOk);
			Assert.True(Play.Shows(p.Dump(0), "\"por favor ,escribe su E- mail id.\""));
			Assert.True(Play.Shows(p.Dump(1), "\"por favor ,escribe su E- mail id.\""));
			Assert.True(Play.Shows(p.Dump(2), "por favor , escriba sus comentarios.\""));
			Assert.True(Play.Shows(p.Dump(3), "\"Su comentario ha recibido\""));
			Assert.Equal("scene: MainScene", p.Lines.Last(l => l.StartsWith("scene:")));
			Assert.Single(p.Server.Log, l => l.Contains("/WriteFeedBack.php?"));
			// The server keeps the fields as sent: '+' and '&' arrive intact, and the subject from
			// the list keeps its surrounding spaces.
			Assert.Equal("email=a-b_c+1@mail.com sub= Sugerir Una Funcion  desc=Me gusta & mucho\n", File.ReadAllText(Path.Combine(p.ServerData, "feedback.txt")));
			p.NoErrors();
		}
	}

	[Fact]
	public void PasswordOpensTheTestingModuleWithItsLinkAndAdsHost()
	{
		using (Play p = new Play())
		{
			// The message "123" brings the password prompt instead of sending. 1111 is refused, a
			// cancel sends nothing, and 4321 opens the module. There, one row opens a link, and
			// the ads row tapped twice first names the ads host (dump 3) and then not (dump 4);
			// Escape returns to the feedback page (dump 5).
			p.Run("wait 10s", Feedback, Message, "type 123", Submit, "dump", "type 1111", PassOk, "dump", NoteOk,
				Submit, PassCancel, Submit, "type 4321", PassOk, "dump", "tap 230 340", "wait 2", "tap 230 440", "wait 2", "dump",
				"tap 230 445", "wait 2", "dump", "key Escape", "wait 2", "dump");
			Assert.True(Play.Shows(p.Dump(0), "\"Enter password\""));
			Assert.True(Play.Shows(p.Dump(1), "incorrecta\""));
			Assert.True(Play.Shows(p.Dump(2), "\"Config Testing\""));
			Assert.True(p.Printed("url: https://config.example/engine/unity_android/Test.php?DUC=A411&Offset=2358&"));
			Assert.True(Play.Shows(p.Dump(3), "\"Ads fetching from ads.example\""));
			Assert.False(Play.Shows(p.Dump(4), "Ads fetching"));
			Assert.True(Play.Shows(p.Dump(4), "\"Ads Testing\""));
			Assert.False(Play.Shows(p.Dump(5), "Config Testing"));
			Assert.True(Play.Shows(p.Dump(5), "[Feedback/Submit]"));
			Assert.Equal(1, p.Lines.Count(l => l == "scene: about_com"));
			Assert.DoesNotContain("scene: MainScene", p.Lines.SkipWhile(l => l != "scene: about_com"));
			// Exactly two password checks reach the server, in the order typed, because the
			// cancelled prompt sends none.
			Assert.Equal(new[] { "pwd=1111", "pwd=4321" }, p.Server.Log.Where(l => l.Contains("/TestPwd.php?")).Select(l => l.Substring(l.IndexOf('?') + 1)));
			Assert.DoesNotContain(p.Server.Log, l => l.Contains("/WriteFeedBack.php?"));
			p.NoErrors();
		}
	}

	[Fact]
	public void MasterFieldsAreReadInOrderAndKeptForAnOfflineStart()
	{
		// Names and values pair by position. master.txt is joined with '#', so the values may hold
		// '&', '=', ':' and '?' but not '#'.
		string[] names = { "IsAppAuth", "IsBuyAppEnable", "BillingType", "IsFreeAppEnable", "FreeAppButtontext", "FreeAppButtonImage",
			"IsForceUpdateEnable", "IsUpgradedVerAvl", "ForceUpdDownloadLink", "UpgradedInfoLink", "AdPositions", "Restriction" };
		string[] values = { "1", "1", "http://bill.example/b?x=1&y=2", "0", "Mas: juegos", "NA", "0", "1", "http://dl.example/d ", "http://up.example/u ", "top", "ES" };
		using (Play p = new Play())
		{
			File.WriteAllText(Path.Combine(p.ServerData, "master.txt"), string.Join("#", values));
			Assembly game = null;
			p.Setup = a => game = a;
			foreach (bool online in new[] { true, false })
			{
				if (!online) p.StopServer();
				p.Run("wait 2s");
				// Two links end in a space that the game drops, so only trailing spaces are
				// trimmed before the comparison.
				Assert.Equal(values.Select(v => v.TrimEnd()), names.Select(n => (string)Static(game, n)));
				Assert.Equal("1", p.Prefs()["IsBuyAppEnable"]);
				Assert.Equal("0", p.Prefs()["IsFreeAppEnable"]);
			}
		}
	}

	[Fact]
	public void MasterDetailReadsAmpersandsBroadcastPartsAndWaitTimerPairs()
	{
		using (Play p = new Play())
		{
			p.Set("masterdetail.xml", "waittimer", "10:2,20:1").Set("masterdetail.xml", "waittimerdaycount", "4")
				.Set("masterdetail.xml", "broadcastdata", "1@NA@4@http://ads.engine.example/V4/images/bc.png?a=1&b=2");
			Assembly game = null;
			p.Setup = a => game = a;
			p.Run("wait 3s");
			Assert.Equal("http://apps.example/engine/unity_android/Review.php?pid=2358&DUC=A411", Static(game, "Full_reviewurl"));
			// The first '@' part becomes broadcastStatus as the string "1", the third becomes
			// broadcastTime as the integer 4, and the counter starts at 0. The boxed values
			// compare by type, so "4" would fail.
			Assert.Equal(new object[] { "1", 0, 4 }, new[] { Static(game, "broadcastStatus"), Static(game, "broadcastCounter"), Static(game, "broadcastTime") });
			Assert.Contains(p.Server.Log, l => l.EndsWith("/images/bc.png?a=1&b=2"));
			Assert.Equal(new[] { "10", "2", "20", "1" }, ((ArrayList)Static(game, "WaitTimer")).Cast<string>());
			Assert.Equal(4, Static(game, "WaitTimer_Counter"));
			// Each wait ends as the wait screen's buttons end it: the seconds go 10, 10 twice, then 20 once, then round again.
			MethodInfo next = game.GetType("JalvonixEngineData").GetMethod("Check_wait_Timer_Condition", BindingFlags.NonPublic | BindingFlags.Static);
			List<object> seconds = new List<object> { Static(game, "WaitSeconds") };
			for (int i = 0; i < 4; i++)
			{
				// The wait count goes up by one before each call, as a finished wait does, and
				// Check_wait_Timer_Condition then picks WaitSeconds from the pairs.
				Field(game, "Count_waitTimer_Time").SetValue(null, (int)Static(game, "Count_waitTimer_Time") + 1);
				next.Invoke(null, null);
				seconds.Add(Static(game, "WaitSeconds"));
			}
			Assert.Equal(new object[] { 10, 10, 20, 10, 10 }, seconds);
		}
	}

	[Fact]
	public void FullAdsTurnOnOnlyOnceTheStartDayHasPassedAndTheyAreEnabled()
	{
		using (Play p = new Play())
		{
			p.Set("masterdetail.xml", "adstartday", "2").Set("masterdetail.xml", "fulladsdisable", "1");
			p.Run("wait 2s");
			string fresh = p.Prefs()["showFullAds"];
			// This backdates CurDate3, stored as DateTime.ToBinary text, by two days, so the next
			// start finds the start day of 2 passed.
			p.Pref("CurDate3", "string", DateTime.Now.AddDays(-2).ToBinary().ToString());
			p.Run("wait 2s");
			string twoDays = p.Prefs()["showFullAds"];
			// Past the start day but with fulladsdisable at 0, full ads go off again; the value 1
			// is the one that enables them.
			p.Set("masterdetail.xml", "fulladsdisable", "0");
			p.Run("wait 2s");
			Assert.Equal(new[] { "0", "1", "0" }, new[] { fresh, twoDays, p.Prefs()["showFullAds"] });
		}
	}

	[Fact]
	public void LaunchCountPicksTheBuyReviewOrMoreAppsPrompt()
	{
		using (Play p = new Play())
		{
			p.Set("masterdetail.xml", "buyappprompt", "2").Set("masterdetail.xml", "reviewprompt", "3").Set("masterdetail.xml", "downloadappprompt", "4");
			List<string> picked = new List<string>();
			// Launches 2, 3, 9 (4+5), 5 and 12 (2+10).
			foreach (int before in new[] { 1, 2, 8, 4, 11 })
			{
				p.Pref("PromptCounterstr", "int", before.ToString());
				p.Run("wait 1s");
				picked.Add(p.Prefs()["ShowPromptOnce"]);
			}
			// Worked: launch 2 gives 1 (buy, set to 2), launch 3 gives 2 (review), launch 9 gives
			// 3, launch 5 gives 0 (no prompt), and launch 12 gives 1 again.
			Assert.Equal(new[] { "1", "2", "3", "0", "1" }, picked);
		}
	}
}
