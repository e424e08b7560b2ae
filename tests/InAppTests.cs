/*
 * Drives the purchase screen through Play scripts: prices, the row previews, purchases with and
 * without the Paid flag, and what a purchase writes to prefs, files and the server. Paid sets the
 * flag through Setup, so purchases in that run go through. Without it, each purchase ends "not
 * paid" and nothing is unlocked.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Xunit;

// The purchase screen (InApp), reached from the menu's unlock icon. Rows from the top: Beginner, Challenger,
// Master Pro, unlimited hints (list: 10 and 50 hints), unlimited timer (list: 10 and 50 timers).
public class InAppTests
{
	const string Menu = "wait 10s", Unlock = "tap 100 90";

	static Play Paid(Play p)
	{
		p.Setup = game => game.GetType("GoogleIAB").GetField("Paid", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, true);
		return p;
	}


	/// <summary>
	/// Drops each label's position and keeps the text from its first quote on, so prices compare
	/// without layout.
	/// </summary>
	static List<string> Labels(List<string> dump) { return dump.Where(l => l.StartsWith("label")).Select(l => l.Substring(l.IndexOf('"'))).ToList(); }

	[Fact]
	public void UnpaidScreenShowsPricesSwitchesAndUnlocksNothing()
	{
		using (Play p = new Play())
		{
			p.Run(Menu, Unlock, "wait 2s", "dump",
				"tap 100 100", "wait 2", "dump", "tap 300 100", "wait 2",
				"tap 100 250", "wait 2", "dump", "tap 100 250", "wait 2", "dump",
				"tap 420 280", "tap 420 380", "tap 420 480", "tap 420 580", "tap 420 680",
				"tap 100 550", "wait 2", "tap 350 650", "tap 350 690", "tap 100 730", "wait 2", "tap 350 750", "tap 350 790",
				"tap 410 20", "wait 2s", "key Escape", "wait 1s", Unlock, "wait 2s", "tap 20 20", "wait 1s");
			Assert.Equal(new[] { "\"$1.99\" style=custom5", "\"$0.99\" style=custom5", "\"$2.99\" style=custom5", "\"$3.99\" style=custom5", "\"$2.99\" style=custom5" }, Labels(p.Dump(0)));
			Assert.Contains("\"$ 4.99\" style=label", Labels(p.Dump(1)));
			Assert.Contains(p.Dump(2), l => l.EndsWith("[Page2/warm-up]"));
			Assert.DoesNotContain(p.Dump(3), l => l.EndsWith("[Page2/warm-up]"));
			Assert.Contains(p.Dump(3), l => l.EndsWith("[Page2/beginner]"));
			string[] skus = { "untoque2", "untoqe1", "untoque3", "untoque4", "untoque7", "untoque5", "untoque6", "untoque8", "untoque9" };
			// Purchases go out in tap order: the five rows at x 420 (Beginner, Challenger, Master
			// Pro, unlimited hints, unlimited timer), then two hint packs and two timer packs.
			Assert.Equal(skus.Select(s => "billing: purchase mig.unity." + s), p.Lines.Where(l => l.StartsWith("billing: purchase")));
			Assert.Equal(9, p.Lines.Count(l => l.EndsWith(" not paid")));
			Assert.Contains(p.Server.Log, l => l.Contains("featurespur.php type=recieve"));
			Assert.Equal(new[] { "MainScene", "InApp", "MainScene", "InApp", "MainScene" }, p.Lines.Where(l => l.StartsWith("scene: ")).Select(l => l.Substring(7)));
			Dictionary<string, string> prefs = p.Prefs();
			Assert.DoesNotContain(prefs.Keys, k => Regex.IsMatch(k, @"^productId\d"));
			// Unpaid, the hints keep their starting 5.
			Assert.Equal("5", prefs["counthint"]);
			Assert.StartsWith("1,1,", prefs["LEVEL3"]);
			Assert.DoesNotContain(p.Lines, l => l.StartsWith("error:"));
		}
	}

	[Fact]
	public void WithoutTheStoreTheNoteShowsAndValeReturnsToTheMenu()
	{
		using (Play p = new Play(noServer: true))
		{
			// With no server, the screen shows a retry note, and its button at 250,400 returns to
			// MainScene.
			p.Run(Menu, Unlock, "wait 8s", "dump", "tap 250 400", "wait 1s");
			Assert.Contains(p.Dump(), l => l.Contains("\"Vuelva a intentarlo más tarde...\""));
			Assert.Equal("scene: MainScene", p.Lines.Last(l => l.StartsWith("scene: ")));
			Assert.DoesNotContain(p.Lines, l => l.StartsWith("error:"));
		}
	}

	[Fact]
	public void MasterProOpensSubModesFiveAndSix()
	{
		using (Play p = Paid(new Play()))
		{
			p.Run(Menu, Unlock, "wait 2s", "tap 420 480", "wait 1s", "key Escape", "wait 2s",
				"tap 390 150", "wait 1s", "dump", "tap 300 190", "wait 1s", "dump");
			Dictionary<string, string> prefs = p.Prefs();
			// A Master Pro purchase also records RemoveAds under productId0, and it opens level 1
			// of both master sub-modes.
			Assert.Equal("Master Pro", prefs["productId3"]);
			Assert.Equal("RemoveAds", prefs["productId0"]);
			Assert.StartsWith("0,1,1,", prefs["LEVEL3"]);
			Assert.StartsWith("0,1,1,", prefs["LEVEL5"]);
			// The product name goes to ID3.txt in both persistent and cache storage.
			Assert.Equal("productId3", p.Read("persistent", "ID3.txt"));
			Assert.Equal("productId3", p.Read("cache", "ID3.txt"));
			Assert.Contains("product=mig.unity.untoque3", File.ReadAllText(Path.Combine(p.ServerData, "purchases.txt")));
			Assert.Contains(p.Dump(0), l => l.Contains("\"Doble problema\" style=custom9"));
			Assert.Contains(p.Dump(1), l => l.Contains("\"Problema de tiempo\" style=custom9"));
			foreach (int n in new[] { 0, 1 }) Assert.Contains(p.Dump(n), l => l.StartsWith("button") && l.EndsWith(" \"1\" style=custom0"));
		}
	}

	[Fact]
	public void HintsAddTenOrSetUnlimited()
	{
		using (Play p = Paid(new Play()))
		{
			// Worked: the 10-hint pack raises the starting 5 to 15, and ID10.txt holds the same
			// count. Unlimited then sets 1000.
			p.Run(Menu, Unlock, "wait 2s", "tap 100 550", "wait 2", "tap 350 650", "wait 1s");
			Assert.Equal("15", p.Prefs()["counthint"]);
			Assert.Equal("15", p.Read("persistent", "ID10.txt"));
			p.Run(Menu, Unlock, "wait 2s", "tap 420 580", "wait 1s");
			Assert.Equal("1000", p.Prefs()["counthint"]);
			Assert.Equal("1000", p.Read("cache", "ID10.txt"));
		}
	}

	[Fact]
	public void BeginnerKeepsLockedLevel41OfSubModeOneOnTheMenu()
	{
		using (Play p = Paid(new Play()))
		{
			// Levels 1-40 cleared: level 41, locked, is the button after "40".
			p.Pref("LEVEL1", "string", Play.Arr(40));
			string scroll = "drag 240 300 240 500 240 501";
			p.Run(Menu, Unlock, "wait 2s", "tap 420 280", "wait 1s", "key Escape", "wait 2s", scroll, "wait 2s", "dump");
			Assert.Equal("Beginner", p.Prefs()["productId1"]);
			string level41 = After40(p.Dump());
			Assert.EndsWith("\"\" style=custom1", level41);
			string[] at = level41.Split(' ')[1].Split(',');
			Assert.InRange(F(at[1]), 225, 705 - 64); // inside the grid's scroll view, where a tap reaches it
			// A fresh menu is scrolled the same way, and level 41 is tapped 20 pixels inside its
			// corner. The button stays locked, and no InApp scene opens.
			p.Run(Menu, scroll, "wait 2s", "dump", "tap " + (F(at[0]) + 20).ToString(CultureInfo.InvariantCulture) + " " + (F(at[1]) + 20).ToString(CultureInfo.InvariantCulture), "wait 2s");
			Assert.Equal(level41, After40(p.Dump(0)));
			Assert.DoesNotContain("scene: InApp", p.Lines);
			Assert.DoesNotContain(p.Lines, l => l.StartsWith("error:"));
		}
	}

	static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	/// <summary>
	/// Returns the button that follows "40" in dump order. When none reads "40", FindIndex gives
	/// -1, and the first button is returned.
	/// </summary>
	static string After40(List<string> dump)
	{
		List<string> buttons = dump.Where(l => l.StartsWith("button")).ToList();
		return buttons[buttons.FindIndex(l => l.EndsWith(" \"40\" style=custom0")) + 1];
	}
}
