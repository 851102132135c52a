using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// What the Unity editor gives a scene: objects with their scripts, inspector values, prefabs,
/// and a blank placeholder for every reference left unassigned.
/// </summary>
public static class Kit
{
	static readonly List<GameObject> prefabs = new List<GameObject>();

	/// <summary>A scene object carrying T, under parent when one is given.</summary>
	public static T Add<T>(string name, Component parent = null) where T : Component
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		return go.AddComponent<T>();
	}

	/// <summary>A scene object with no script, under parent when one is given.</summary>
	public static GameObject Ob(string name, Component parent = null)
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>A prefab carrying T; children made with PrefabChild stay inside it.</summary>
	public static T Prefab<T>(string name) where T : Component
	{
		GameObject go = Engine.Prefab(name);
		prefabs.Add(go);
		return go.AddComponent<T>();
	}

	public static T PrefabChild<T>(string name, Component parent) where T : Component
	{
		GameObject go = Engine.Prefab(name);
		go.transform.parent = parent.transform;
		return go.AddComponent<T>();
	}

	/// <summary>n scene objects named name_0.. under parent, for an array the code indexes.</summary>
	public static GameObject[] Obs(string name, int n, Component parent)
	{
		var obs = new GameObject[n];
		for (int i = 0; i < n; i++) obs[i] = Ob(name + "_" + i, parent);
		return obs;
	}

	public static T[] Adds<T>(string name, int n, Component parent) where T : Component
	{
		var list = new T[n];
		for (int i = 0; i < n; i++) list[i] = Add<T>(name + "_" + i, parent);
		return list;
	}

	/// <summary>
	/// Gives every unassigned reference of the game's scripts a blank placeholder named after the
	/// field, as missing art would be; arrays nobody sized are empty.
	/// </summary>
	public static void FillAll()
	{
		foreach (GameObject go in Engine.Objects) Fill(go, false);
		foreach (GameObject go in prefabs.ToArray()) Fill(go, true);
		prefabs.Clear();
	}

	static void Fill(GameObject go, bool prefab)
	{
		if (prefab)
			for (int i = 0; i < go.transform.childCount; i++) Fill(go.transform.GetChild(i).gameObject, true);
		foreach (MonoBehaviour c in go.GetComponents<MonoBehaviour>())
		{
			if (c is UIWidget) continue;
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				// A button message with no target goes to its own object, so target stays unset.
				if (f.Name == "target") continue;
				object value = f.GetValue(c);
				if (f.FieldType.IsArray)
				{
					Type element = f.FieldType.GetElementType();
					if (value == null) f.SetValue(c, Array.CreateInstance(element, 0));
					else if (typeof(UnityEngine.Object).IsAssignableFrom(element))
					{
						var array = (Array)value;
						for (int i = 0; i < array.Length; i++)
							if (array.GetValue(i) == null) array.SetValue(Blank(element, f.Name + "_" + i, c, prefab), i);
					}
				}
				else if (value == null && typeof(UnityEngine.Object).IsAssignableFrom(f.FieldType))
				{
					f.SetValue(c, Blank(f.FieldType, f.Name, c, prefab));
				}
			}
		}
	}

	static UnityEngine.Object Blank(Type type, string name, Component owner, bool prefab)
	{
		if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
		{
			GameObject go = prefab ? Engine.Prefab(name) : new GameObject(name);
			go.transform.parent = owner.transform;
			if (type == typeof(GameObject)) return go;
			if (type == typeof(Transform)) return go.transform;
			return go.AddComponent(type);
		}
		if (type == typeof(Font)) return new Font(name);
		var blank = (UnityEngine.Object)Activator.CreateInstance(type);
		blank.name = name;
		return blank;
	}
}
