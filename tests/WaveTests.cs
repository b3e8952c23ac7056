using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class WaveTests : Play
{
	/// <summary>From the menu into a wave of a mission, as a player picks them.</summary>
	void Wave(int mission, int wav)
	{
		Restart(("current_mission", mission), ("SavedState", 1));
		Type("OnWavClicked " + wav);
	}

	[Fact]
	public void WaveStartShowsTheTargetThenTheObjectiveAndEnablesThePlayer()
	{
		Wave(0, 0);
		// Targets differ by mission and wave: 10 for mission 0 wave 0, 15 for mission 1 wave 0, 20
		// for mission 0 wave 2.
		Assert.StartsWith("ShotCount_text: \" 0/10\"", Line("ShotCount_text"));
		Assert.StartsWith("Score_text: \" 0\"", Line("Score_text"));
		Assert.EndsWith("input off", Line("camera"));
		// The objective popup comes at 2 s, stops time and turns input on.
		Type("wait 2");
		Assert.Equal("shown: playScreen missionObjectivePopUp", Line("shown"));
		Assert.StartsWith("missionObjectivePopUp: \"Kill\t10\t", Line("missionObjectivePopUp"));
		Assert.Equal(0, Time.timeScale);
		Assert.EndsWith("input on", Line("camera"));
		Type("OnCountinouClicked");
		Assert.Equal("shown: playScreen", Line("shown"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void TheHudShowsKillsScoreHeadshotAndAmmo()
	{
		Wave(1, 0);
		Type("set GameManager.killenemies 7", "set GameManager.heda_Shot true", "set GameManager.ammoFinished true");
		Assert.StartsWith("ShotCount_text: \" 7/15\"", Line("ShotCount_text"));
		// Score is 20 per kill, so 7 kills give 140.
		Assert.StartsWith("Score_text: \" 140\"", Line("Score_text"));
		Assert.Equal("shown: playScreen hideText headshot", Line("shown"));
		Assert.EndsWith(Color.red.ToString(), Line("hideText"));
		// The headshot sign stays 1 s: still shown at 0.8, gone at 1.0.
		Type("wait 0.8");
		Assert.Contains("headshot", Line("shown"));
		Type("wait 0.2");
		Assert.Equal("shown: playScreen hideText", Line("shown"));
	}

	[Fact]
	public void ReachingTheTargetCompletesTheWaveTwoSecondsLater()
	{
		Wave(0, 0);
		Type("wait 2", "OnCountinouClicked", "set GameManager.killenemies 10", "wait 1.8");
		// At 1.8 s after the kill the wave is still running; completion comes at 2 s.
		Assert.Equal("shown: playScreen", Line("shown"));
		string shown = Type("wait 0.2");
		Assert.Contains("Ad: video", shown);
		Assert.Contains("Handheld.Vibrate", shown);
		Assert.Equal("shown: GameCompleteScreen", Line("shown"));
		Assert.Equal(0, Time.timeScale);

		// Two kills in one frame step past the target.
		Wave(0, 0);
		Type("wait 2", "OnCountinouClicked", "set GameManager.killenemies 9", "set GameManager.killenemies 11", "wait 2");
		// Passing the target without equalling it completes the wave too.
		Assert.Equal("shown: GameCompleteScreen", Line("shown"));
	}

	[Fact]
	public void EveryWaveCompletesAtTheTargetItShows()
	{
		for (int mission = 0; mission < 10; mission++)
			for (int wav = 0; wav < 6; wav++)
			{
				Wave(mission, wav);
				string target = Regex.Match(Line("ShotCount_text"), "/(\\d+)").Groups[1].Value;
				// 2.1 leaves a margin past the 2 s completion delay.
				Type("wait 2", "OnCountinouClicked", "set GameManager.killenemies " + target, "wait 2.1");
				Assert.Equal("shown: GameCompleteScreen", Line("shown"));
			}
	}

	[Fact]
	public void FailingShowsTheFailScreenWithOneAdUnlessAdsAreOff()
	{
		Wave(0, 0);
		string shown = Type("set GameManager.gamefail true", "set GameManager.CurrentState fail", "wait 1");
		Assert.Equal("shown: GameFailScreen", Line("shown"));
		Assert.Equal(0, Time.timeScale);
		// Only one video ad, though the fail state lasts many frames.
		Assert.Single(Regex.Matches(shown, "Ad: video"));

		Wave(0, 0);
		PlayerPrefs.SetInt("no_ads", 1);
		// no_ads is read when the wave fails, so setting it mid-wave still stops the ad.
		Assert.DoesNotContain("Ad: video", Type("set GameManager.gamefail true", "set GameManager.CurrentState fail"));
	}

	[Fact]
	public void PauseStopsTimeUntilResumeOrBack()
	{
		Wave(0, 0);
		string shown = Type("OnPausedClicked");
		Assert.Contains("Ad: interstitial", shown);
		Assert.Contains("Handheld.Vibrate", shown);
		Assert.Equal("shown: pauseScreen", Line("shown"));
		Assert.Equal(0, Time.timeScale);
		Type("ResumeClicked");
		Assert.Equal("shown: playScreen", Line("shown"));
		Assert.Equal(1, Time.timeScale);
		Type("OnPausedClicked", "OnbackClicked");
		Assert.Equal("shown: playScreen", Line("shown"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void EscapeResumesFromPauseAndLeavesTheGameForTheMenu()
	{
		Wave(0, 0);
		Type("OnPausedClicked", "esc");
		// The first escape only resumes from pause; the second leaves for the menu.
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal("shown: playScreen", Line("shown"));
		Assert.Equal(1, Time.timeScale);
		Type("esc");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void HomeAndRestartLeaveTheWave()
	{
		Wave(0, 2);
		string shown = Type("HomeClicked");
		Assert.Contains("Ad: video", shown);
		Assert.Equal(0, PlayerPrefs.GetInt("SavedState"));
		Assert.Equal(0, Application.loadedLevel);

		Wave(0, 2);
		Assert.Contains("Level 1 loaded", Type("RestartClicked"));
		// Restart replays the same wave, so wave 2's target of 20 returns.
		Assert.StartsWith("ShotCount_text: \" 0/20\"", Line("ShotCount_text"));
	}

	[Fact]
	public void NextGoesToTheNextWaveWhichStartsWithTimeRunning()
	{
		Wave(0, 0);
		Type("wait 2", "OnCountinouClicked", "set GameManager.killenemies 10", "wait 2.1", "OnNextClicked");
		Assert.Equal(1, PlayerPrefs.GetInt("Current_wav"));
		Assert.Equal(1, PlayerPrefs.GetInt("SavedState"));
		Assert.Equal(0, PlayerPrefs.GetInt("Newmission"));
		Assert.StartsWith("shown: WavScreen", Line("shown"));
		Assert.Equal("waves unlocked: 0 1", Line("waves"));
		Type("OnWavClicked 1", "wait 2");
		Assert.Contains("missionObjectivePopUp", Line("shown"));
		Assert.EndsWith("input on", Line("camera"));
	}

	[Fact]
	public void NextAfterTheLastWaveGoesToTheNextMission()
	{
		Wave(0, 5);
		Type("OnNextClicked");
		Assert.Equal(1, PlayerPrefs.GetInt("current_mission"));
		Assert.Equal(0, PlayerPrefs.GetInt("Current_wav"));
		Assert.Equal(1, PlayerPrefs.GetInt("Newmission"));
		Assert.Equal(0, PlayerPrefs.GetInt("mission_no"));
		Assert.Equal(1, PlayerPrefs.GetInt("LevelMission"));
		Assert.StartsWith("shown: LevelScreen", Line("shown"));
		Assert.Equal("missions unlocked: 0 1", Line("missions"));
	}
}
