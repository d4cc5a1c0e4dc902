// Stand-in for Unity's MonoBehaviour: a script that the engine runs each frame.
using System.Collections;

namespace UnityEngine;

public class MonoBehaviour : Component
{
	public void StartCoroutine(IEnumerator routine)
	{
		Engine.Resume(this, routine);
	}
}
