public class Initial : IGameState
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
