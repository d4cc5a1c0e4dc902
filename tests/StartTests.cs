/*
 * Tests Boot: the play counter, the sound volume, ad network setup, and the load order from the
 * Loading scene to an additive MainMenu load.
 */
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
	[Fact]
	public void StartCountsThePlayLoadsTheMainMenuAndAsksForAnInterstitial()
	{
		// The stored unlocked level becomes currentLevelIndex, 2 here.
		PlayerPrefs.SetInt("currentUnlockedLevel", 2);
		Boot();

		Assert.Equal(1, PlayerInfo.currentPlay);
		Assert.Equal(1, NGUITools.soundVolume);
		Assert.Equal(1, Count("AdMediator.initAdNetworks"));
		Assert.True(Count("AdMediator.showInterstitial") > 0);
		string text = output.ToString();
		// InRange also fails when the Loading entry is absent, because IndexOf then returns -1.
		Assert.InRange(text.IndexOf("Application.LoadLevel Loading"), 0, text.IndexOf("Application.LoadLevelAdditiveAsync MainMenu"));
		Assert.NotNull(GameObject.Find("windowMainMenu"));
		Assert.Null(GameObject.Find("Loading"));
		Assert.Same(Manager.gameStates.initial, Manager.stateManager.GetCurrentState());
		Assert.Equal(2, Manager.currentLevelIndex);

		// PlayerPrefs survive Clear, so the second Boot moves the counter from 1 to 2.
		Engine.Clear();
		Boot();
		Assert.Equal(2, PlayerInfo.currentPlay);
	}

	[Fact]
	public void ThePlayCounterGoesFromFourToOneAndSoundOffSilencesBoth()
	{
		// With the counter stored as 4, the next Boot is expected to wrap it to 1.
		PlayerPrefs.SetInt("currentPlay", 4);
		PlayerPrefs.SetInt("soundOn", 0);
		Boot();

		Assert.Equal(1, PlayerInfo.currentPlay);
		Assert.Equal(0, NGUITools.soundVolume);
		Assert.Equal(0, Manager.soundVolume);
	}
}
