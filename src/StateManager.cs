using System.Collections.Generic;

/// <summary>
/// A stack of game states where only the top one is entered.
/// </summary>
public class StateManager
{
	private Stack<IGameState> states = new Stack<IGameState>();

	public void SetState(IGameState state)
	{
		if (states.Count > 0)
		{
			states.Peek().OnExit();
			states.Clear();
		}
		states.Push(state);
		state.OnEnter();
	}

	public void PushState(IGameState state)
	{
		if (states.Count > 0)
		{
			states.Peek().OnExit();
		}
		states.Push(state);
		state.OnEnter();
	}

	public void PopState()
	{
		states.Pop().OnExit();
		if (states.Count > 0)
		{
			states.Peek().OnEnter();
		}
	}

	public IGameState GetCurrentState()
	{
		return states.Peek();
	}
}
