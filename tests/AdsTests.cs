/*
 * xUnit tests that run the game in a Play session from scripted commands (waits, taps at screen
 * points, a key press, scene loads and dumps of the drawn controls). They then check the dumps,
 * the printed lines and the saved prefs. Each test makes its own Play in a using block. Before
 * running, a test may change server-side data: fields of master.txt through Master, entries of
 * masterdetail.xml through Set, or a static field of a game type through Setup. Dump(n) is read
 * against the n-th dump command of the run. Its lines follow the DrawnControl text form: kind,
 * rect rounded to one decimal, quoted text or bracketed texture name, style, and a disabled mark.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

public class AdsTests
{
	/// <summary>
	/// DrawTexture records a texture by its name in square brackets, so these match the banner and
	/// broadcast images, whose names are their addresses.
	/// </summary>
	const string Banner = "[http://ads.engine.example/V4/images/banner.png]";
	const string Broadcast = "[http://ads.engine.example/V4/images/bc.png]";
	const string Tab = "tap 40 140", Level1 = "tap 40 260";

	static void Master(Play p, string forced, string available)
	{
		string path = Path.Combine(p.ServerData, "master.txt");
		string[] f = File.ReadAllText(path).Split('#');
		f[6] = forced;
		f[7] = available;
		File.WriteAllText(path, string.Join("#", f));
	}

	/// <summary>
	/// Matches the exact line only when the level button was drawn enabled, because a control drawn
	/// while GUI.enabled was false gets a trailing disabled mark.
	/// </summary>
	static bool MenuEnabled(Play p, int dump) { return p.Dump(dump).Contains("button 9.6,235,64,64 \"1\" style=custom0"); }

	[Fact]
	public void BannersShowOnTheMenuAndAboutPagesAndOpenTheirLink()
	{
		using (Play p = new Play())
		{
			p.Run("wait 10s", "dump", "tap 240 25", "wait 1", "load about_com", "wait 2s", "dump");
			Assert.Contains("texture 0,0,480,50 " + Banner, p.Dump(0));
			Assert.True(p.Has("url: http://apps.example/engine/unity_android/Ad.php?Id=201&PID=2358"));
			Assert.Contains("texture 0,750,480,50 " + Banner, p.Dump(1));
			// Engine prints an error line for an exception thrown from a script's event method or
			// coroutine, so this checks that none was thrown.
			Assert.DoesNotContain(p.Lines, l => l.StartsWith("error:"));
		}
	}

	[Fact]
	public void BannersAreGoneAfterAPurchaseRemovesAds()
	{
		using (Play p = new Play())
		{
			p.Setup = game => game.GetType("GoogleIAB").GetField("Paid", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, true);
			p.Run("wait 10s", "dump", "load InApp", "wait 3s", "tap 420 280", "wait 3s", "load MainScene", "wait 4s", "dump", "load about_com", "wait 1", "dump");
			Assert.Contains(p.Dump(0), l => l.Contains(Banner));
			Assert.Equal("RemoveAds", p.Prefs()["productId0"]);
			Assert.DoesNotContain(p.Dump(1), l => l.Contains(Banner));
			Assert.DoesNotContain(p.Dump(2), l => l.Contains(Banner));
		}
	}

	[Fact]
	public void BroadcastShowsAfterTheModeTapsAndCloseBringsTheMenuBack()
	{
		using (Play p = new Play())
		{
			p.Set("masterdetail.xml", "broadcastdata", "1@3@2@http://ads.engine.example/V4/images/bc.png");
			// Dump 0 follows three mode taps and shows the broadcast over a disabled menu. After
			// the close tap at 400,100, two more taps show nothing, and a third shows it again.
			p.Run("wait 10s", Tab, "wait 2", Tab, "wait 2", Tab, "wait 2", "dump", "tap 400 100", "wait 2", "dump",
				Tab, "wait 2", Tab, "wait 2", "dump", Tab, "wait 2", "dump");
			Assert.Contains("texture 30,150,420,500 " + Broadcast, p.Dump(0));
			Assert.Contains("button 9.6,235,64,64 \"1\" style=custom0 disabled", p.Dump(0));
			Assert.True(MenuEnabled(p, 1));
			Assert.DoesNotContain(p.Dump(1), l => l.Contains(Broadcast));
			Assert.DoesNotContain(p.Dump(2), l => l.Contains(Broadcast));
			Assert.Contains(p.Dump(3), l => l.Contains(Broadcast));
			Assert.DoesNotContain(p.Lines, l => l.StartsWith("error:"));
		}
	}

	[Fact]
	public void BroadcastArmsOnlyWhileItsTimesLastAndItsStatusIsOn()
	{
		using (Play p = new Play())
		{
			p.Set("masterdetail.xml", "broadcastdata", "1@2@1@http://ads.engine.example/V4/images/bc.png");
			p.Run("wait 10s", Tab, "wait 2", Tab, "wait 2", "dump", "tap 400 100", "wait 2", Tab, "wait 2", Tab, "wait 2", "dump");
			Assert.Contains(p.Dump(0), l => l.Contains(Broadcast));
			Assert.DoesNotContain(p.Dump(1), l => l.Contains(Broadcast));
		}
		using (Play p = new Play())
		{
			p.Set("masterdetail.xml", "broadcastdata", "0@2@2@http://ads.engine.example/V4/images/bc.png");
			p.Run("wait 10s", Tab, "wait 2", Tab, "wait 2", "dump");
			Assert.DoesNotContain(p.Dump(), l => l.Contains(Broadcast));
			Assert.True(MenuEnabled(p, 0));
		}
	}

	[Fact]
	public void OfferedUpdateShowsAtStartAndLaterLetsTheGameGoOn()
	{
		using (Play p = new Play())
		{
			p.Set("masterdetail.xml", "versionupdate", "1");
			p.Run("wait 10s", "dump", "tap 100 490", "wait 2", "tap 300 490", "wait 2", "dump", Level1, "wait 2s");
			Assert.Contains("label 60,270,360,180 \"Hay una nueva version.\" style=custom2", p.Dump(0));
			Assert.Contains("button 9.6,235,64,64 \"1\" style=custom0 disabled", p.Dump(0));
			Assert.True(p.Has("url: http://apps.example/engine/unity_android/Download.php?pid=2358&DUC=A411"));
			Assert.True(MenuEnabled(p, 1));
			Assert.DoesNotContain(p.Dump(1), l => l.Contains("Mas tarde"));
			Assert.True(p.Printed("Tutorial"));
			Assert.DoesNotContain(p.Lines, l => l.StartsWith("error:"));
		}
	}

	[Fact]
	public void ForcedUpdateWinsOverTheOfferAndNothingGetsPastIt()
	{
		using (Play p = new Play())
		{
			Master(p, "1", "1");
			p.Set("masterdetail.xml", "versionupdate", "1").Set("masterdetail.xml", "versionurl", "http://apps.example/offered");
			// Neither Escape nor the level tap gets past the forced dialog: the offered link is
			// never opened and no tutorial is printed.
			p.Run("wait 10s", "tap 240 500", "wait 1", "key Escape", "wait 2", Level1, "wait 2s", "dump");
			Assert.True(p.Has("url: http://apps.example/engine/unity_android/Download.php?pid=2358&DUC=A411"));
			Assert.False(p.Printed("offered"));
			Assert.Contains(p.Dump(), l => l.StartsWith("label") && l.Contains("Por favor actualice para seguir jugando."));
			Assert.DoesNotContain(p.Dump(), l => l.Contains("Mas tarde"));
			Assert.False(MenuEnabled(p, 0));
			Assert.False(p.Printed("Tutorial"));
		}
		using (Play p = new Play())
		{
			Master(p, "1", "0");
			p.Run("wait 10s", "dump");
			Assert.True(MenuEnabled(p, 0));
			Assert.DoesNotContain(p.Dump(), l => l.Contains("Actualizar"));
		}
	}
}
