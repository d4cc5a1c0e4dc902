// Stand-in for Unity's UnityEngine.Object: cloning, destroying and finding the scene's objects.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
	public string name;
	internal bool destroyed;

	static bool Dead(Object obj) => obj is null || obj.destroyed;

	public static bool operator ==(Object a, Object b) => Dead(a) ? Dead(b) : (object)a == b;

	public static bool operator !=(Object a, Object b) => !(a == b);

	public static implicit operator bool(Object obj) => !Dead(obj);

	public static Object Instantiate(Object original)
	{
		// Clones the object with its children; a field pointing inside the original points to the clone's counterpart.
		var map = new Dictionary<Object, Object>();
		foreach (GameObject source in Engine.Tree((GameObject)original))
		{
			var copy = new GameObject(source.name) { tag = source.tag, activeSelf = source.activeSelf };
			copy.components.Clear();
			foreach (Component component in source.components)
			{
				var clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
				map[component] = clone;
			}
			copy.transform = (Transform)map[source.transform];
			map[source] = copy;
		}
		foreach (Component clone in map.Values.OfType<Component>().ToList())
		{
			for (var type = clone.GetType(); type != typeof(Component); type = type.BaseType)
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (field.GetValue(clone) is Object value && map.TryGetValue(value, out Object counterpart))
					{
						field.SetValue(clone, counterpart);
					}
				}
			}
			Engine.Call(clone, "Awake");
		}
		return map[original];
	}

	public static void Destroy(Object obj)
	{
		DestroyImmediate(obj);
	}

	public static void DestroyImmediate(Object obj)
	{
		if (obj is GameObject root && root)
		{
			foreach (GameObject gameObject in Engine.Tree(root))
			{
				foreach (Component component in gameObject.components)
				{
					Engine.Call(component, "OnDestroy");
					component.destroyed = true;
				}
				gameObject.destroyed = true;
				Engine.objects.Remove(gameObject);
			}
		}
	}

	public static void DontDestroyOnLoad(Object target)
	{
		((GameObject)target).kept = true;
	}

	public static T FindObjectOfType<T>() where T : Component
	{
		return FindObjectsOfType<T>().FirstOrDefault();
	}

	public static T[] FindObjectsOfType<T>() where T : Component
	{
		return Engine.Live().SelectMany(gameObject => gameObject.components).OfType<T>().ToArray();
	}
}
