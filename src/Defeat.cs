using UnityEngine;

public class Defeat : IGameState
{
	public void OnEnter()
	{
		Time.timeScale = 0;
		Object.Instantiate(GameManager.Instance.prefabs.windowFailure);
	}

	public void OnExit()
	{
		Time.timeScale = 1;
	}

	public void Update()
	{
	}
}
