/*
 * Tests that pushing the victory, defeat and pause states freezes time, opens the matching window,
 * logs analytics and requests ads, and that popping the state restores time. Each test calls Boot
 * first, then checks side effects by the number of matching entries Count reports. Push runs one
 * engine frame after pushing, so effects that appear only after a frame are in place before the
 * assertions. The last test drives the rate popup directly through its button's OnClick messages.
 */
using UnityEngine;
using Xunit;

public class OutcomeTests : GameTest
{
	static void Push(IGameState state)
	{
		Manager.stateManager.PushState(state);
		Engine.RunFrame();
	}

	[Fact]
	public void WinningOpensTheVictoryWindowWithCheeringAndAnInterstitial()
	{
		Boot();
		AudioSource music = new GameObject("music").AddComponent<AudioSource>();
		music.loop = true;
		music.Play();
		// Boot already requests an interstitial, so the victory request is checked against this
		// baseline rather than zero.
		int asked = Count("AdMediator.showInterstitial");
		// The log expects this index minus one: index 3 is logged as level 2.
		Manager.currentLevelIndex = 3;
		Manager.stateManager.PushState(Manager.gameStates.victory);

		Assert.Equal(1, Count("GoogleAnalytics.LogScreen Victory level 2"));
		Assert.Equal(0, Time.timeScale);
		Assert.False(music.isPlaying);
		AudioSource cheering = GameObject.Find("windowVictory").GetComponent<AudioSource>();
		Assert.True(cheering.isPlaying && cheering.clip.name == "sfx_cheering");
		Assert.Equal(asked + 1, Count("AdMediator.showInterstitial"));

		// Popping the victory state must restore Time.timeScale to 1.
		Manager.stateManager.PopState();
		Assert.Equal(1, Time.timeScale);
		// The test expects index 4 to open windowEndGame instead of the normal victory window.
		Manager.currentLevelIndex = 4;
		Manager.stateManager.PushState(Manager.gameStates.victory);
		Assert.NotNull(GameObject.Find("windowEndGame"));
	}

	[Fact]
	public void DefeatAndPauseStopTimeUntilLeft()
	{
		Boot();
		Push(Manager.gameStates.defeat);
		Assert.Equal(0, Time.timeScale);
		Assert.NotNull(GameObject.Find("windowFailure"));
		Manager.stateManager.PopState();
		Assert.Equal(1, Time.timeScale);

		Push(Manager.gameStates.pause);
		Assert.Equal(0, Time.timeScale);
		Manager.stateManager.PopState();
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void TheVictoryWindowOpensTheRatePopupOnceOnLevelTwo()
	{
		Boot();
		Manager.currentLevelIndex = 2;
		Push(Manager.gameStates.victory);
		Assert.Equal(1, Count("AdMediator.showBanner"));
		Assert.NotNull(GameObject.Find("popUpRateMe"));
		// The rateMeShown preference set here stops the popup from opening again on later
		// victories.
		Assert.Equal(1, PlayerPrefs.GetInt("rateMeShown", 0));

		// The banner reset is asserted straight after Destroy, without running a frame.
		Object.Destroy(GameObject.Find("windowVictory"));
		Assert.Equal(1, Count("IAS_Manager.ResetMainBanners"));
		Object.Destroy(GameObject.Find("popUpRateMe"));
		Manager.stateManager.PopState();
		// This second victory on the same level is expected to leave the popup closed, because
		// rateMeShown is already 1.
		Push(Manager.gameStates.victory);
		Assert.Null(GameObject.Find("popUpRateMe"));
	}

	[Fact]
	public void TheFailureWindowShowsTheBannerAndResetsItOnClose()
	{
		Boot();
		Push(Manager.gameStates.defeat);
		Assert.Equal(1, Count("AdMediator.showBanner"));

		Object.Destroy(GameObject.Find("windowFailure"));
		Assert.Equal(1, Count("IAS_Manager.ResetMainBanners"));
	}

	[Fact]
	public void RatingAsksForASecondClickThenOpensTheStore()
	{
		Boot();
		// The popup is created from its prefab directly, with no state push.
		Object popup = Object.Instantiate(Manager.prefabs.popUpRateMe);
		Engine.RunFrame();
		GameObject button = GameObject.Find("ButtonRateMe");
		button.SendMessage("OnClick");
		Assert.Null(GameObject.Find("textOne"));
		Assert.NotNull(GameObject.Find("textTwo"));
		Assert.Equal(0, Count("Application.OpenURL"));

		button.SendMessage("OnClick");
		Assert.Equal(1, Count("GoogleAnalytics.LogEvent Rate Screen / Yes"));
		Assert.Equal(1, Count("Application.OpenURL market://"));
		// Unity's bool conversion is false for a destroyed Object, so this shows the instance was
		// destroyed while the prefab still exists.
		Assert.False(popup);
		Assert.True(Manager.prefabs.popUpRateMe);

		Engine.PressKey(KeyCode.Escape);
		GameObject.Find("ButtonRateMe").SendMessage("OnClick");
		GameObject.Find("ButtonRateMe").SendMessage("OnClick");
		// One Backpage event is expected across the Escape press and the two clicks.
		Assert.Equal(1, Count("GoogleAnalytics.LogEvent Backpage button click"));
	}
}
