using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	[Fact]
	public void PlayingALevelLoadsItsSceneAndResetsTheDriving()
	{
		Boot();
		Manager.currentGear = 1;
		Manager.accelerating = true;
		Manager.acumWheelRotation = 50;
		Manager.LoadLevel(2);
		Engine.Run(0.1f);

		Assert.Contains("Application.LoadLevelAdditiveAsync Level002", output.ToString());
		Assert.NotNull(GameObject.Find("Bus"));
		Assert.Equal(500, Manager.GetCurrentTime());
		Assert.Equal(6, Manager.GetCurrentLevel());
		Assert.Equal(0, Manager.currentGear);
		Assert.False(Manager.accelerating);
		Assert.Equal(0, Manager.acumWheelRotation);
		Assert.Same(Manager.gameStates.actionPhase, Manager.stateManager.GetCurrentState());
	}

	[Fact]
	public void BackToTheMenuOpensTheLevelSelection()
	{
		BootInLevel(1);
		Manager.BackToMenu();
		Engine.Run(0.1f);

		Assert.NotNull(GameObject.Find("rotatingTractor"));
		Assert.Null(GameObject.Find("Bus"));
		Assert.NotNull(GameObject.Find("windowLevelSelection"));
		Assert.Same(Manager.gameStates.initial, Manager.stateManager.GetCurrentState());
	}

	[Fact]
	public void UnlockingSavesANewHighestLevelAndReplayingLowersNothing()
	{
		Boot();
		Manager.IncrementLevel();
		Manager.IncrementLevel();
		Assert.Equal(3, Manager.currentLevelIndex);
		Assert.Equal(3, PlayerPrefs.GetInt("currentUnlockedLevel", 0));

		Manager.currentLevelIndex = 1;
		Manager.IncrementLevel();
		Assert.Equal(2, Manager.currentLevelIndex);
		Assert.Equal(3, PlayerInfo.currentUnlockedLevel);
	}

	[Fact]
	public void TheManagerFollowsTheVehicleOfEachLevel()
	{
		BootInLevel(1);
		GameObject.Find("Bus").transform.position = new Vector3(5, 0, 3);
		Engine.RunFrame();
		Assert.Equal(new Vector3(5, 0, 3), Manager.transform.position);

		Manager.LoadLevel(2);
		Engine.Run(0.1f);
		GameObject.Find("Bus").transform.position = new Vector3(7, 0, 0);
		Engine.RunFrame();
		Assert.Equal(new Vector3(7, 0, 0), Manager.transform.position);
	}
}
