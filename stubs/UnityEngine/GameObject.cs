// Stand-in for UnityEngine.GameObject: components, activation with Unity's Awake/OnEnable/OnDisable
// calls, SendMessage by name on every component, Find among active scene objects.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions
	{
		RequireReceiver = 0,
		DontRequireReceiver = 1
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfValue = true;
		internal bool persistent;
		internal bool inScene;
		readonly Transform ownTransform;

		/// <summary>
		/// This is a plain field, so it takes any string with no check. Unity's tag property throws
		/// when it is given a tag that is not defined.
		/// </summary>
		public string tag = "Untagged";

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool addToScene)
		{
			this.name = name;
			ownTransform = new Transform();
			Attach(ownTransform);
			if (addToScene) AddToScene();
		}

		public Transform transform
		{
			get { return ownTransform; }
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public bool activeSelf
		{
			get { return activeSelfValue; }
		}

		public bool activeInHierarchy
		{
			get
			{
				if (!inScene || destroyed || !activeSelfValue) return false;
				Transform p = ownTransform.parent;
				return p == null || p.gameObject.activeInHierarchy;
			}
		}

		internal void Attach(Component c)
		{
			c.owner = this;
			components.Add(c);
		}

		// Puts this tree in the scene; its components wake as Unity wakes a loaded or instantiated
		// object (deferred while a scene is being built).
		internal void AddToScene()
		{
			foreach (GameObject go in Tree())
			{
				if (go.inScene) continue;
				go.inScene = true;
				Engine.objects.Add(go);
				foreach (Component c in go.components) Engine.Register(c);
			}
			Engine.Wake(this, false);
		}

		internal IEnumerable<GameObject> Tree()
		{
			yield return this;
			foreach (Transform child in ownTransform.children.ToArray())
				foreach (GameObject go in child.gameObject.Tree())
					yield return go;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type, true);
			Attach(c);
			if (inScene)
			{
				Engine.Register(c);
				Engine.Wake(this, false);
			}
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T && !c.destroyed) return (T)(object)c;
			return default(T);
		}

		public T[] GetComponents<T>()
		{
			var found = new List<T>();
			foreach (Component c in components)
				if (c is T && !c.destroyed) found.Add((T)(object)c);
			return found.ToArray();
		}

		public T[] GetComponentsInChildren<T>()
		{
			var found = new List<T>();
			Collect(found, true);
			return found.ToArray();
		}

		void Collect<T>(List<T> found, bool top)
		{
			if (!top && !activeSelfValue) return;
			foreach (Component c in components)
				if (c is T && !c.destroyed) found.Add((T)(object)c);
			foreach (Transform child in ownTransform.children)
				child.gameObject.Collect(found, false);
		}

		public void SetActive(bool value)
		{
			if (activeSelfValue == value) return;
			bool was = activeInHierarchy;
			activeSelfValue = value;
			if (was == activeInHierarchy) return;
			if (value) Engine.Wake(this, true);
			else Engine.Sleep(this);
		}

		public void SendMessage(string methodName)
		{
			SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, object value)
		{
			SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			SendMessage(methodName, null, options);
		}

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			if (activeInHierarchy)
			{
				foreach (Component c in components.ToArray())
				{
					if (!(c is MonoBehaviour) || c.destroyed) continue;
					MethodInfo m = Engine.FindMessage(c.GetType(), methodName, value);
					if (m == null) continue;
					received = true;
					Engine.Call(c, m, m.GetParameters().Length == 0 ? null : new[] { value });
				}
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>
		/// Only whole names are compared, so a slash is treated as part of the name. Unity's Find
		/// reads a name with slashes as a path through the hierarchy.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.objects)
				if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}
	}
}
