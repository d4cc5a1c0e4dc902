using UnityEngine;

public class Pause : IGameState
{
	public void OnEnter()
	{
		Time.timeScale = 0;
	}

	public void OnExit()
	{
		Time.timeScale = 1;
	}

	public void Update()
	{
	}
}
