// Stand-in for Unity's Component: a part of a GameObject.
namespace UnityEngine;

public class Component : Object
{
	public GameObject gameObject { get; internal set; }

	public Transform transform => gameObject.transform;

	public Animation animation => GetComponent<Animation>();

	public T GetComponent<T>() where T : Component
	{
		return gameObject.GetComponent<T>();
	}

	public void SendMessage(string methodName, object value = null)
	{
		gameObject.SendMessage(methodName, value);
	}
}
