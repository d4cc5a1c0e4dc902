// Stand-in for Unity's Application: scene loading and opening addresses.
using System.Linq;

namespace UnityEngine;

public static class Application
{
	public static void LoadLevel(string name)
	{
		Debug.Log("Application.LoadLevel " + name);
		foreach (GameObject root in Engine.objects.Where(gameObject => !gameObject.prefab && !gameObject.kept && gameObject.transform.parent == null).ToList())
		{
			Object.DestroyImmediate(root);
		}
		Engine.buildScene(name);
	}

	public static AsyncOperation LoadLevelAdditiveAsync(string levelName)
	{
		Debug.Log("Application.LoadLevelAdditiveAsync " + levelName);
		Engine.buildScene(levelName);
		return new AsyncOperation { isDone = true };
	}

	public static void OpenURL(string url)
	{
		Debug.Log("Application.OpenURL " + url);
	}
}
