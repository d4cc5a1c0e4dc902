using UnityEngine;

/// <summary>
/// One live T: found in the scene, or made on a new GameObject on first use, and kept across
/// level loads so that its coroutines outlive the scene.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
	private static T instance;

	public static T Instance
	{
		get
		{
			if (instance == null)
			{
				instance = FindObjectOfType<T>();
				if (instance == null)
				{
					instance = new GameObject(typeof(T).Name).AddComponent<T>();
				}
			}
			return instance;
		}
	}

	void Awake()
	{
		DontDestroyOnLoad(gameObject);
	}
}
