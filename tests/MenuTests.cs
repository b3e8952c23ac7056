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
}
