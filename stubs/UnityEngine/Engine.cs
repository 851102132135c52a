// Stand-in for the Unity player itself: the scene's objects, the frame loop (Start, Update,
// coroutines, OnGUI, timed destroys, level loads), and the scene builders that replace scene files.
// The host and the tests drive it; Unity's own scripts never call it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Component> components = new List<Component>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly Dictionary<(Type, string, Type), MethodInfo> methods = new Dictionary<(Type, string, Type), MethodInfo>();
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> keysNext = new HashSet<KeyCode>();
		static readonly List<Action> later = new List<Action>();
		static string pendingLevel;
		static int building;
		static double time;
		static int frame;

		/// <summary>Every line of Debug.Log and of the engine's own reports, in order.</summary>
		public static readonly List<string> Log = new List<string>();
		/// <summary>Errors and exceptions, also written to Log.</summary>
		public static readonly List<string> Errors = new List<string>();
		/// <summary>Raised by Reset so the plugin stand-ins forget their state.</summary>
		public static event Action WorldReset;

		public static bool QuitRequested { get; internal set; }

		public static IEnumerable<GameObject> Objects
		{
			get { return objects.ToArray(); }
		}

		public static void RegisterScene(string name, Action builder)
		{
			scenes[name] = builder;
		}

		/// <summary>
		/// Runs a builder as Unity loads a scene: the objects it makes wake only once it returns,
		/// so their fields are set first and every Awake runs before any Start.
		/// </summary>
		public static void Build(Action builder)
		{
			building++;
			try
			{
				builder();
			}
			finally
			{
				building--;
			}
			if (building > 0) return;
			foreach (GameObject go in objects.ToArray())
				if (go.activeInHierarchy) WakeObject(go, false);
		}

		/// <summary>A prefab: an object outside the scene that never wakes until instantiated.</summary>
		public static GameObject Prefab(string name)
		{
			return new GameObject(name, false);
		}

		public static void PressKey(KeyCode key)
		{
			keysNext.Add(key);
		}

		public static float FrameTime
		{
			get { return Application.targetFrameRate > 0 ? 1f / Application.targetFrameRate : 1f / 60f; }
		}

		public static void Run(float seconds)
		{
			int frames = (int)Math.Ceiling(seconds / FrameTime - 0.0001);
			for (int i = 0; i < Math.Max(frames, 1); i++) Frame();
		}

		public static void Frame()
		{
			frame++;
			Time.deltaTime = FrameTime * Time.timeScale;
			time += Time.deltaTime;
			keysDown.Clear();
			keysDown.UnionWith(keysNext);
			keysNext.Clear();
			Action[] due = later.ToArray();
			later.Clear();
			foreach (Action a in due)
			{
				try
				{
					a();
				}
				catch (Exception e)
				{
					LogException(e);
				}
			}

			foreach (Component c in components.ToArray())
			{
				if (c.started || !c.awoken || !Live(c)) continue;
				c.started = true;
				Message(c, "Start");
			}
			foreach (Component c in components.ToArray())
				if (c.started && Live(c)) Message(c, "Update");
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.done) continue;
				if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) co.done = true;
				else if (frame >= co.resumeFrame && time >= co.resumeTime && (co.waitFor == null || co.waitFor.done)) Step(co);
			}
			coroutines.RemoveAll(co => co.done);
			foreach (Component c in components.ToArray())
				if (c.started && Live(c)) Message(c, "OnGUI");
			foreach (var pair in destroys.ToArray())
			{
				if (pair.Value > time + 1e-9) continue;
				destroys.Remove(pair);
				DestroyNow(pair.Key);
			}
			components.RemoveAll(c => c.destroyed);
			keysDown.Clear();
			if (pendingLevel != null) LoadLevelNow();
		}

		/// <summary>A fresh world: no objects, time 0, PlayerPrefs read again from their file.</summary>
		public static void Reset()
		{
			// Until none is left: an OnDisable on the way out may make a new object (a singleton).
			while (objects.Exists(go => !go.destroyed))
				foreach (GameObject go in objects.ToArray()) DestroyNow(go);
			objects.Clear();
			components.Clear();
			coroutines.Clear();
			destroys.Clear();
			keysNext.Clear();
			keysDown.Clear();
			later.Clear();
			pendingLevel = null;
			time = 0;
			frame = 0;
			Log.Clear();
			Errors.Clear();
			QuitRequested = false;
			Time.timeScale = 1f;
			Time.deltaTime = 0f;
			Application.targetFrameRate = -1;
			Application.loadedLevelName = string.Empty;
			PlayerPrefs.Load();
			if (WorldReset != null) WorldReset();
		}

		internal static void Print(string line)
		{
			Log.Add(line);
		}

		internal static void PrintError(string line)
		{
			Log.Add(line);
			Errors.Add(line);
		}

		/// <summary>What a plugin's native side answers arrives on the next frame, as in Unity.</summary>
		internal static void Later(Action a)
		{
			later.Add(a);
		}

		internal static void RequestLevel(string name)
		{
			pendingLevel = name;
		}

		static void LoadLevelNow()
		{
			string name = pendingLevel;
			pendingLevel = null;
			Action builder;
			if (!scenes.TryGetValue(name, out builder))
			{
				Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
				return;
			}
			foreach (GameObject go in objects.ToArray())
				if (!go.transform.root.gameObject.persistent) DestroyNow(go);
			Application.loadedLevelName = name;
			Print("Loaded level " + name);
			Build(builder);
		}

		static bool Live(Component c)
		{
			Behaviour b = c as Behaviour;
			return !c.destroyed && (b == null || b.enabled) && c.gameObject.activeInHierarchy;
		}

		internal static void Register(Component c)
		{
			components.Add(c);
		}

		// Awake and OnEnable for what became active: new components wake (Awake, then OnEnable);
		// on activation the components already awake get OnEnable again.
		internal static void Wake(GameObject go, bool activation)
		{
			if (go.activeInHierarchy) WakeObject(go, activation);
		}

		static void WakeObject(GameObject go, bool activation)
		{
			foreach (Component c in go.components.ToArray())
			{
				if (c.destroyed) continue;
				if (!c.awoken)
				{
					if (building > 0) continue;
					c.awoken = true;
					Message(c, "Awake");
					if (c is Behaviour && ((Behaviour)c).enabled) Message(c, "OnEnable");
				}
				else if (activation && c is Behaviour && ((Behaviour)c).enabled) Message(c, "OnEnable");
			}
			foreach (Transform child in go.transform.children.ToArray())
				if (child.gameObject.activeSelf) WakeObject(child.gameObject, activation);
		}

		internal static void Sleep(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
				if (c.awoken && c is Behaviour && ((Behaviour)c).enabled) Message(c, "OnDisable");
			foreach (Coroutine co in coroutines)
				if (co.owner.gameObject == go) co.done = true;
			foreach (Transform child in go.transform.children.ToArray())
				if (child.gameObject.activeSelf) Sleep(child.gameObject);
		}

		internal static void ScheduleDestroy(Object obj, float t)
		{
			destroys.Add(new KeyValuePair<Object, double>(obj, time + t));
		}

		static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			Component c = obj as Component;
			if (c != null)
			{
				if (c is Transform)
				{
					DestroyNow(c.gameObject);
					return;
				}
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				return;
			}
			GameObject go = (GameObject)obj;
			if (go.activeInHierarchy) Sleep(go);
			foreach (GameObject part in go.Tree())
			{
				part.destroyed = true;
				part.inScene = false;
				objects.Remove(part);
				foreach (Component pc in part.components) pc.destroyed = true;
			}
			go.transform.SetParentQuiet(null);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			var co = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(co);
			Step(co);
			return co;
		}

		static void Step(Coroutine co)
		{
			try
			{
				if (!co.routine.MoveNext())
				{
					co.done = true;
					return;
				}
			}
			catch (Exception e)
			{
				co.done = true;
				LogException(e);
				return;
			}
			object y = co.routine.Current;
			co.resumeFrame = frame + 1;
			co.resumeTime = time;
			co.waitFor = y as Coroutine;
			if (y is WaitForSeconds) co.resumeTime = time + ((WaitForSeconds)y).seconds - 1e-6;
		}

		internal static void Message(Component c, string name)
		{
			MethodInfo m = FindMessage(c.GetType(), name, null);
			if (m != null && m.GetParameters().Length == 0) Call(c, m, null);
		}

		/// <summary>The method a message of that name reaches: any access, with no parameter or one
		/// that takes the value.</summary>
		internal static MethodInfo FindMessage(Type type, string name, object value)
		{
			var key = (type, name, value == null ? null : value.GetType());
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name != name) continue;
					ParameterInfo[] ps = m.GetParameters();
					if (ps.Length == 0 || (ps.Length == 1 && (value == null || ps[0].ParameterType.IsInstanceOfType(value))))
					{
						found = m;
						if (ps.Length == 1 || value == null) break;
					}
				}
			}
			methods[key] = found;
			return found;
		}

		internal static object Call(object target, MethodInfo m, object[] args)
		{
			try
			{
				return m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
			}
			catch (Exception e)
			{
				LogException(e);
				return null;
			}
		}

		static void LogException(Exception e)
		{
			PrintError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
		}
	}
}
