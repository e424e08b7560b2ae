using System.IO;
using System.Linq;
using Xunit;

public class SplashTests
{
	/// <summary>
	/// Expected exactly twice in the first test's run, so a third opening or a lost one fails the
	/// count.
	/// </summary>
	const string FreeApps = "url: http://apps.example/engine/unity_android/FreeApps.php?DUC=A411&Offset=2358&Ftype=1&param=freeapps";
	const string PlayButton = "button 144,384,64,64 \"\" style=button";

	[Fact]
	public void TitleMenuOpensItsScenesLinksAndExitPrompt()
	{
		using (Play p = new Play())
		{
			string master = Path.Combine(p.ServerData, "master.txt");
			// Swapping this field for a url is what makes the buy link printable, as checked
			// below.
			File.WriteAllText(master, File.ReadAllText(master).Replace("1#0#NA#", "1#1#http://apps.example/buy#"));
			// Dumps are taken in order: 0 the menu, 1 the exit prompt opened by Escape, 2 the menu
			// after tap 330 500 dismisses the prompt, 3 the scene opened by tap 170 410; the last
			// Escape and tap 120 500 end the run with quit.
			p.Run("wait 10s", "load Splash", "wait 1", "dump",
				"tap 390 560", "wait 1", "tap 270 670", "wait 1", "tap 180 675", "wait 1", "tap 420 40", "wait 1", "tap 260 265", "wait 1",
				"key Escape", "wait 2", "dump", "tap 330 500", "wait 2", "dump", "tap 230 550", "wait 2s",
				"load Splash", "wait 1", "tap 170 410", "wait 2s", "dump",
				"load Splash", "wait 1", "tap 90 550", "wait 2s", "key Escape", "wait 2", "tap 120 500", "wait 2");
			var menu = p.Dump(0);
			Assert.Contains(PlayButton, menu);
			Assert.Contains("button 380,0,90,90 \"Mas Apps\" style=button", menu);
			Assert.Contains("texture 0,750,480,50 [http://ads.engine.example/V4/images/banner.png]", menu);
			Assert.Equal(2, p.Lines.Count(l => l == FreeApps));
			Assert.True(p.Has("url: https://www.facebook.com/pages/example-studio/000000000000000"));
			Assert.True(p.Has("url: https://plus.google.com/b/000000000000000000000/000000000000000000000/posts"));
			Assert.True(p.Has("url: http://apps.example/buy"));
			Assert.Contains("texture 100.8,304,64,64 [Splash.eprompt]", p.Dump(1));
			Assert.Contains(PlayButton, p.Dump(2));
			Assert.True(p.Has("scene: InApp"));
			Assert.True(p.Has("scene: mode_select"));
			Assert.Contains(p.Dump(3), l => l.Contains("\"Preparatorio\""));
			// The options request only prints its load failure; the run must still print no error:
			// lines.
			Assert.True(p.Printed("Level 'options' couldn't be loaded"));
			Assert.Equal("quit", p.Lines.Last());
			// Quitting from the exit prompt leaves the first-run state deleted for the next launch.
			Assert.False(p.Prefs().ContainsKey("firsttime"));
			Assert.DoesNotContain(p.Lines, l => l.StartsWith("error:"));
		}
	}

	[Fact]
	public void FirstRunWaitsSevenSecondsOrShowsTheUpgrade()
	{
		// the title menu as the first scene of a new install: no "firsttime" key yet
		using (Play p = new Play())
		{
			p.Run("load Splash", "wait 1", "dump", "wait 6s", "dump", "wait 2s", "dump");
			for (int i = 0; i < 2; i++)
			{
				Assert.Contains(PlayButton + " disabled", p.Dump(i));
				// The overlay is the last control drawn, so it covers the whole 480x800 menu.
				Assert.Equal("texture 0,0,480,800 [PW_1]", p.Dump(i).Last());
			}
			Assert.Contains(PlayButton, p.Dump(2));
			Assert.DoesNotContain(p.Dump(2), l => l.Contains("[PW_"));
		}
		using (Play p = new Play())
		{
			p.Set("masterdetail.xml", "versionupdate", "1");
			// Tap 300 490 lands inside the Mas tarde button at 260,470,150,60 (260 to 410 across,
			// 470 to 530 down), which closes the upgrade screen and enables play.
			p.Run("load Splash", "wait 8s", "dump", "tap 300 490", "wait 2", "dump");
			Assert.Contains(PlayButton + " disabled", p.Dump(0));
			Assert.Contains("texture 0,0,480,800 [Splash.Full_bg1]", p.Dump(0));
			Assert.Contains("button 260,470,150,60 \"Mas tarde\" style=button", p.Dump(0));
			Assert.Contains(PlayButton, p.Dump(1));
		}
	}
}
