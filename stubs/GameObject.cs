// Stand-in for Unity's GameObject: a named, tagged object of the scene holding components.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class GameObject : Object
{
	public string tag;
	public Transform transform;
	internal List<Component> components = new List<Component>();
	internal bool kept, prefab;

	public GameObject(string name)
	{
		this.name = name;
		transform = AddComponent<Transform>();
		Engine.objects.Add(this);
	}

	public bool activeSelf { get; internal set; } = true;

	public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

	public Renderer renderer => GetComponent<Renderer>();

	public T AddComponent<T>() where T : Component
	{
		T component = System.Activator.CreateInstance<T>();
		component.gameObject = this;
		components.Add(component);
		Engine.Call(component, "Awake");
		return component;
	}

	public T GetComponent<T>() where T : Component
	{
		return components.OfType<T>().FirstOrDefault();
	}

	public void SetActive(bool value)
	{
		activeSelf = value;
	}

	public void SetActiveRecursively(bool state)
	{
		foreach (GameObject gameObject in Engine.Tree(this))
		{
			gameObject.activeSelf = state;
		}
	}

	public void SendMessage(string methodName, object value = null)
	{
		foreach (Component component in components.ToList())
		{
			Engine.Call(component, methodName, value);
		}
	}

	public static GameObject Find(string name)
	{
		return Engine.Live().FirstOrDefault(gameObject => gameObject.name == name);
	}

	public static GameObject FindGameObjectWithTag(string tag)
	{
		return Engine.Live().FirstOrDefault(gameObject => gameObject.tag == tag);
	}
}
