using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void StartUpShowsTheMainScreenWithTheFirstMissionAndWaveUnlocked()
	{
		Assert.Contains("Handheld.Vibrate", output.ToString());
		Assert.Equal("shown: MainScreen soundOff musicOff", Line("shown"));
		Assert.Equal("missions unlocked: 0", Line("missions"));
		Assert.Equal("waves unlocked: 0", Line("waves"));
	}

	/// <summary>
	/// Missions 0 to LevelMission and waves 0 to Current_wav unlock, so LevelMission 2 gives "0 1
	/// 2"; with SavedState 0 the menu opens on MainScreen whatever the rest holds.
	/// </summary>
	[Theory]
	[InlineData(0, 3, 0, 2, "MainScreen", "0 1 2", "0 1 2 3")]
	[InlineData(1, 3, 0, 2, "WavScreen", "0 1 2", "0 1 2 3")]
	[InlineData(1, 0, 1, 1, "LevelScreen", "0 1", "0")]
	[InlineData(1, 0, 0, 1, "MainScreen", "0 1", "0")]
	public void StartUpOpensOnTheScreenThatProgressSets(int savedState, int wav, int newMission, int levelMission, string screen, string missions, string waves)
	{
		Restart(("SavedState", savedState), ("Current_wav", wav), ("Newmission", newMission), ("LevelMission", levelMission));
		Assert.StartsWith("shown: " + screen + " ", Line("shown"));
		Assert.Equal("missions unlocked: " + missions, Line("missions"));
		Assert.Equal("waves unlocked: " + waves, Line("waves"));
	}

	[Fact]
	public void BackButtonsAndEscapeGoUpAScreen()
	{
		// Play shows a video ad unless no_ads is 1, as the end of this test checks.
		Assert.Contains("Ad: video", Type("playClicked"));
		Assert.StartsWith("shown: LevelScreen", Line("shown"));
		Type("onMissionClicked 0");
		Assert.Contains("Ad: interstitial", Type("OnbackClicked"));
		Assert.StartsWith("shown: LevelScreen", Line("shown"));
		Type("OnbackClicked");
		Assert.StartsWith("shown: MainScreen", Line("shown"));
		Type("OnSettingClicked", "OnbackClicked", "OnHelpClicked");
		Assert.StartsWith("shown: HelpScreen", Line("shown"));
		Type("esc");
		Assert.StartsWith("shown: MainScreen", Line("shown"));
		Type("playClicked", "onMissionClicked 0", "esc");
		Assert.StartsWith("shown: LevelScreen", Line("shown"));
		Type("esc", "OnSettingClicked", "esc");
		Assert.StartsWith("shown: MainScreen", Line("shown"));
		// Escape on MainScreen opens QuitScreen with an interstitial instead of leaving.
		Assert.Contains("Ad: interstitial", Type("esc"));
		Assert.StartsWith("shown: QuitScreen", Line("shown"));
		Type("NoQuit");
		Assert.StartsWith("shown: MainScreen", Line("shown"));
		Type("OnbackClicked");
		// Set just before YesQuit so the test sees quitting reset it.
		PlayerPrefs.SetInt("SavedState", 1);
		Assert.Contains("Application.Quit", Type("YesQuit"));
		Assert.Equal(0, PlayerPrefs.GetInt("SavedState"));
		Assert.True(Engine.quit);

		Restart(("no_ads", 1));
		Assert.DoesNotContain("Ad: video", Type("playClicked"));
	}

	[Fact]
	public void QuittingTheAppClearsTheSavedState()
	{
		PlayerPrefs.SetInt("SavedState", 1);
		Application.Quit();
		Assert.Equal(0, PlayerPrefs.GetInt("SavedState"));
	}

	[Fact]
	public void SoundAndMusicSwitchesSaveTheirStateAndSilence()
	{
		// The click still sounds on soundoff, which runs while sound is on; the next click,
		// Music_off, is silent.
		Assert.Contains("Sound: Click", Type("soundoff"));
		Assert.Equal(1, PlayerPrefs.GetInt("onSound"));
		Assert.Equal("shown: MainScreen soundOn musicOff", Line("shown"));
		Assert.True(SOundManager.Instance.music.mute);
		Assert.DoesNotContain("Sound: Click", Type("Music_off"));
		Assert.Equal(1, PlayerPrefs.GetInt("onMusic"));
		Assert.Equal("shown: MainScreen soundOn musicOn", Line("shown"));

		// soundon clears the music flag too.
		Type("soundon");
		Assert.Equal(0, PlayerPrefs.GetInt("onSound"));
		Assert.Equal(0, PlayerPrefs.GetInt("onMusic"));
		Assert.Equal("shown: MainScreen soundOff musicOff", Line("shown"));
		Assert.False(SOundManager.Instance.music.mute);

		Type("Music_off");
		Assert.True(SOundManager.Instance.music.mute);
		Assert.Contains("Sound: Click", Type("Music_on"));
		Assert.False(SOundManager.Instance.music.mute);
	}

	[Fact]
	public void RateAndMoreOpenTheirPages()
	{
		Assert.Contains("Application.OpenURL: https://example.com/rate", Type("OnRateClicked"));
		Assert.Contains("Application.OpenURL: https://example.com/more", Type("OnMoreClicked"));
	}

	[Fact]
	public void ShareSendsTheTitleAndLinkToTheAndroidPlugin()
	{
		string sent = Type("OnShareClicked");
		Assert.Contains("Android: com.myplugin.test.ShareClass.instance()", sent);
		Assert.Contains("Android: com.myplugin.test.ShareClass.ShareOnClick(I am enjoying Zombie Defence War \\nhttps://example.com/share)", sent);
	}

	[Theory]
	[InlineData(0, 2, "0 1 2 3")]
	[InlineData(2, 1, "0 1 2 3 4 5")]
	[InlineData(2, 3, "0")]
	public void MissionSelectUnlocksTheWavesThatProgressReached(int lastMission, int mission, string waves)
	{
		// With LevelMission 2 and Current_wav 3, the reached mission unlocks waves 0 to 3, an
		// earlier one all six, and a later one only wave 0.
		Restart(("current_mission", lastMission), ("LevelMission", 2), ("mission_no", 1), ("Current_wav", 3));
		Type("onMissionClicked " + mission);
		Assert.Equal(mission, PlayerPrefs.GetInt("current_mission"));
		Assert.StartsWith("shown: WavScreen", Line("shown"));
		Assert.Equal("waves unlocked: " + waves, Line("waves"));
	}

	[Fact]
	public void WaveSelectSavesTheWaveAndLoadsAWave()
	{
		// The wave number is saved before level 1 loads.
		Assert.Contains("Level 1 loaded", Type("OnWavClicked 2"));
		Assert.Equal(2, PlayerPrefs.GetInt("Current_wav"));
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void HomeClearsTheSavedStateAndReloadsTheMenu()
	{
		Restart(("SavedState", 1), ("Current_wav", 2));
		string shown = Type("HomeClicked");
		Assert.Contains("Ad: video", shown);
		Assert.Contains("Level 0 loaded", shown);
		Assert.Equal(0, PlayerPrefs.GetInt("SavedState"));
		Assert.StartsWith("shown: MainScreen", Line("shown"));

		Restart(("no_ads", 1));
		Assert.DoesNotContain("Ad: video", Type("HomeClicked"));
	}
}
