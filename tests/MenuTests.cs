using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	static int PreCloseWindows => Engine.Live().Count(gameObject => gameObject.name == "windowPreClose");

	[Fact]
	public void EscapeOpensThePreCloseWindowOnceUntilItIsCleared()
	{
		Boot();
		Engine.PressKey(KeyCode.Escape);

		Assert.Equal(1, PreCloseWindows);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(1, Count("AdMediator.hideBanner"));
		Assert.False(GameObject.Find("body").renderer.enabled);
		Assert.False(GameObject.Find("Whl FR").renderer.enabled);

		Engine.PressKey(KeyCode.Escape);
		Assert.Equal(1, PreCloseWindows);
		Manager.setPreClose(false);
		Engine.PressKey(KeyCode.Escape);
		Assert.Equal(2, PreCloseWindows);
	}

	[Fact]
	public void AnInterstitialIsAskedForAfterTwoMinutesOfRunningTime()
	{
		Boot();
		int asked = Count("AdMediator.showInterstitial");
		Time.timeScale = 0;
		Engine.Run(200);
		Time.timeScale = 1;
		Engine.Run(119);
		Assert.Equal(asked, Count("AdMediator.showInterstitial"));

		Engine.Run(1.5f);
		Assert.Equal(asked + 2, Count("AdMediator.showInterstitial"));
		Assert.False(Manager.isInterstitialPending());
	}
}
