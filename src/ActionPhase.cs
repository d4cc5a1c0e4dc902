public class ActionPhase : IGameState
{
	public void OnEnter()
	{
	}

	public void OnExit()
	{
	}

	public void Update()
	{
	}
}
