using System.IO;
using UnityEngine;
using Xunit;

// The scripts keep static state across scenes, as in Unity, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The start menu, the levels and the screenshot keys, run through the example's scenes and frames.
/// </summary>
public class GameTests
{
	static bool Drawn (string call) { return GUI.drawn.Exists(d => d.call == call); }

	/// <summary>
	/// Clicks the middle of the button drawn with that style in the last frame, then runs the frame
	/// that shows what the click did.
	/// </summary>
	static string Click (Host host, string style)
	{
		// Throws, failing the test, when no button of that style was drawn in the last frame.
		Rect r = GUI.drawn.Find(d => d.call == "button " + style).rect.Value;
		// Aims at the middle: a button at x 10 with width 100 is clicked at x 60. Both runs'
		// output is returned, so log lines from either frame can be checked.
		return host.Run($"click {r.x + r.width / 2} {r.y + r.height / 2}") + host.Run("wait 0");
	}

	static Host Menu ()
	{
		Host host = new Host(false);
		// One frame runs first so the menu's buttons exist for Click.
		host.Run("wait 0");
		return host;
	}

	static Host Level (int level)
	{
		Host host = new Host(false);
		host.Load(level);
		host.Run("wait 0");
		return host;
	}

	[Fact]
	public void PlayOpensTheBriefingWhoseButtonsLoadLevelOneOrTheMenu ()
	{
		// Any MusicOn value other than "False" comes back as "True" after the first frame, while
		// SoundOn "False" is kept.
		PlayerPrefs.SetString("MusicOn", "on");
		PlayerPrefs.SetString("SoundOn", "False");
		Host host = Menu();
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));

		Click(host, "1");
		Assert.True(Drawn("texture objective") && Drawn("texture objective1"));
		Assert.Contains("loaded level 0", Click(host, "9"));
		Assert.False(Drawn("texture objective"));
		Click(host, "1");
		Assert.Contains("loaded level 1", Click(host, "8"));
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void ShareOpensItsAddressExceptInTheWindowsEditor ()
	{
		Host host = Menu();
		Assert.Contains("OpenURL http://www.facebook.com/sharer.php", Click(host, "3"));
		// Static state outlives the test, so the platform is set back for the tests that follow.
		Application.platform = RuntimePlatform.WindowsEditor;
		Assert.DoesNotContain("OpenURL", Click(host, "3"));
		Application.platform = RuntimePlatform.Android;
	}

	[Fact]
	public void HelpShowsItsImageUntilAKeyIsDown ()
	{
		Host host = Menu();
		Click(host, "2");
		host.Run("wait 1");
		Assert.True(Drawn("texture helpimage"));
		host.Run("key Space");
		host.Run("wait 0");
		Assert.False(Drawn("texture helpimage"));
	}

	[Fact]
	public void MusicAndSoundButtonsFlipTheirSettings ()
	{
		PlayerPrefs.SetString("MusicOn", "True");
		PlayerPrefs.SetString("SoundOn", "True");
		Host host = Menu();
		Click(host, "4");
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
		Click(host, "5");
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
		Click(host, "6");
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
		Click(host, "7");
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
	}

	[Fact]
	public void EscapeOpensTheQuitDialogWhoseButtonsQuitOrCloseIt ()
	{
		Host host = Menu();
		host.Run("key Escape");
		Assert.True(Drawn("texture BG1") && Drawn("texture Quit"));
		// Quitting only sets the flag here; the dialog stays drawn, so its other button can still
		// be clicked.
		Click(host, "13");
		Assert.True(Application.quitting);
		Click(host, "12");
		Assert.True(Drawn("texture BG") && !Drawn("texture Quit"));
		// Cleared so later tests do not start with the flag set.
		Application.quitting = false;
	}

	[Theory]
	[InlineData(1, 30, 2)]
	[InlineData(2, 40, 3)]
	[InlineData(3, 50, 4)]
	[InlineData(4, 60, 5)]
	[InlineData(5, 70, 6)]
	public void KillsWithTimeLeftWinTheLevel (int level, int seconds, int kills)
	{
		Host host = Level(level);
		// A level has 20 + 10 × level seconds and needs level + 1 kills: level 1 starts at 30 and
		// its first frame shows 29.
		Assert.True(Drawn("label " + (seconds - 1)));

		Assert.Contains("Interstitial requested", host.Run("died " + kills));
		Assert.True(Drawn("texture missioncomplete"));
		Assert.True(GameObject.Find("cam") != null && GameObject.Find("player") == null);

		// A level loaded after a win starts on its countdown.
		Assert.Contains("loaded level 0", Click(host, "9"));
		// Reloading the won level must clear the win screen and restart the countdown.
		host.Load(level);
		host.Run("wait 0");
		Assert.False(Drawn("texture missioncomplete"));
		Assert.True(Drawn("label " + (seconds - 1)));

		host.Run("died " + kills);
		// Level 5 is the last, so its win screen offers a replay in place of a next level.
		if (level == 5)
		{
			Assert.Contains("loaded level 5", Click(host, "10"));
			return;
		}
		Click(host, "11");
		Assert.True(Drawn("texture objective_level2") && !Drawn("texture missioncomplete"));
		Assert.Contains("loaded level " + (level + 1), Click(host, "8"));
		// Status.died is static, so it has to be back at 0 once the next level is loaded.
		Assert.Equal(0, Status.died);
	}

	[Theory]
	[InlineData(1, 30)]
	[InlineData(2, 40)]
	[InlineData(3, 50)]
	[InlineData(4, 60)]
	[InlineData(5, 70)]
	public void RunningOutOfTimeFailsTheLevelWithOneAd (int level, int seconds)
	{
		Host host = Level(level);
		for (int retry = 0; retry < 2; ++retry)
		{
			// One second past the limit fails the level; five more seconds must add no second ad.
			string output = host.Run("wait " + (seconds + 1)) + host.Run("wait 5");
			Assert.Single(output.Split('\n'), l => l.StartsWith("Interstitial requested"));
			Assert.True(Drawn("texture levelfail") && Drawn("label 00"));
			// The retry checks that the second run also gets exactly one ad.
			if (retry == 0) Assert.Contains("loaded level " + level, Click(host, "10"));
		}
		Assert.Contains("loaded level 0", Click(host, "9"));
	}

	[Fact]
	public void ZSavesNumberedScreenShotsInLevelFour ()
	{
		Host host = Level(4);
		Assert.Contains("CaptureScreenshot ScreenShot0.png", host.Run("key Z"));
		Assert.Contains("CaptureScreenshot ScreenShot1.png", host.Run("key Z"));
		Assert.DoesNotContain("CaptureScreenshot", host.Run("wait 0"));
		Assert.True(File.Exists("ScreenShot1.png"));
	}

	[Fact]
	public void GSavesAScreenShotNumberedFromThePreferences ()
	{
		// PlayerPrefs keep the counter from earlier runs, so the expected name is read first.
		int n = PlayerPrefs.GetInt("number", 0);
		Host host = Menu();
		Assert.Contains($"CaptureScreenshot ScreenShot-640X1136-{n}.png", host.Run("key G"));
		Assert.True(File.Exists($"ScreenShot-640X1136-{n}.png"));
		Assert.Equal(n + 1, PlayerPrefs.GetInt("number", 0));
	}
}
