public class Loading : IGameState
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
