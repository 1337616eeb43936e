// Stand-in for the Unity player loop: the frame the host drives (Engine.Frame), coroutines, destruction, scenes and levels.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float mSeconds;
		public WaitForSeconds(float seconds) { mSeconds = seconds; }
	}

	public class AsyncOperation : YieldInstruction
	{
		/// <summary>
		/// Always true, so a load never has to be waited for. In Unity isDone stays false until the
		/// operation finishes.
		/// </summary>
		public bool isDone { get { return true; } }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour mOwner;
		internal Stack<IEnumerator> mStack = new Stack<IEnumerator>();
		internal float mWaitUntil;
		internal Coroutine mWaitFor;
		internal bool mDone;
		internal int mLastFrame = -1;
		internal string mMethodName;
	}

	public static class Engine
	{
		public const float FRAME_TIME = 1f / 30f;
		internal static bool sBuildingPrefab;
		internal static readonly List<GameObject> sRoots = new List<GameObject>();
		static readonly List<Coroutine> sCoroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, float>> sDestroyQueue = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<string, IList<GameObject>> sScenes = new Dictionary<string, IList<GameObject>>();
		static readonly List<string> sSceneOrder = new List<string>();
		static readonly Dictionary<string, MethodInfo> sMethods = new Dictionary<string, MethodInfo>();
		static string sPendingLevel;

		public static IEnumerable<GameObject> Roots { get { return sRoots.ToArray(); } }

		public static void RegisterScene(string name, IList<GameObject> rootPrefabs)
		{
			if (!sScenes.ContainsKey(name)) sSceneOrder.Add(name);
			sScenes[name] = rootPrefabs;
		}

		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			Time.frameCount++;
			Input.BeginFrame();
			foreach (MonoBehaviour b in LiveBehaviours())
				if (!b.mStarted && Live(b))
				{
					b.mStarted = true;
					object result = Call(b, "Start");
					if (result is IEnumerator) b.StartCoroutine((IEnumerator)result);
				}
			// FixedUpdate runs exactly once per frame here. Unity runs it on a fixed timestep,
			// zero or more times per frame.
			foreach (string message in new[] { "FixedUpdate", "Update", "LateUpdate" })
				foreach (MonoBehaviour b in LiveBehaviours()) if (b.mStarted && Live(b)) Call(b, message);
			// Coroutines resume after LateUpdate here. In Unity, coroutines waiting on null or
			// WaitForSeconds resume after Update and before LateUpdate.
			foreach (Coroutine c in sCoroutines.ToArray()) if (!c.mDone) Step(c);
			sCoroutines.RemoveAll(c => c.mDone);
			GUI.BeginFrame();
			foreach (MonoBehaviour b in LiveBehaviours()) if (Live(b)) Call(b, "OnGUI");
			GUI.EndFrame();
			ProcessDestroyQueue(false);
			if (sPendingLevel != null) LoadPendingLevel();
		}

		public static void Run(float seconds)
		{
			for (float t = 0f; t < seconds - 0.0001f; t += FRAME_TIME) Frame(FRAME_TIME);
		}

		public static void Quit()
		{
			foreach (MonoBehaviour b in LiveBehaviours()) Call(b, "OnApplicationQuit");
			PlayerPrefs.Save();
		}

		public static void Reset()
		{
			foreach (GameObject root in sRoots.ToArray()) DestroyNow(root);
			sRoots.Clear();
			sCoroutines.Clear();
			sDestroyQueue.Clear();
			sPendingLevel = null;
			Application.loadedLevelName = null;
			Application.loadedLevel = -1;
		}

		internal static void LoadLevel(string name)
		{
			if (!sScenes.ContainsKey(name)) throw new ArgumentException("Level '" + name + "' is not registered");
			sPendingLevel = name;
		}

		static void LoadPendingLevel()
		{
			string name = sPendingLevel;
			sPendingLevel = null;
			ProcessDestroyQueue(true);
			foreach (GameObject root in sRoots.ToArray()) if (!root.mPersistent) DestroyNow(root);
			Application.loadedLevelName = name;
			Application.loadedLevel = sSceneOrder.IndexOf(name);
			List<GameObject> spawned = new List<GameObject>();
			foreach (GameObject prefab in sScenes[name]) spawned.Add(Clone(prefab, new Dictionary<Object, Object>()));
			foreach (GameObject go in spawned) AwakeTree(go);
			foreach (MonoBehaviour b in LiveBehaviours()) Call(b, "OnLevelWasLoaded", Application.loadedLevel);
		}

		internal static IEnumerable<GameObject> SceneObjects()
		{
			List<GameObject> all = new List<GameObject>();
			foreach (GameObject root in sRoots.ToArray()) Walk(root, go => true, all.Add);
			return all;
		}

		internal static void Walk(GameObject go, Func<GameObject, bool> enter, Action<GameObject> visit)
		{
			if (!enter(go)) return;
			visit(go);
			foreach (Transform child in go.transform) Walk(child.gameObject, enter, visit);
		}

		static List<MonoBehaviour> LiveBehaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject root in sRoots.ToArray())
				Walk(root, go => go.activeInHierarchy, go => list.AddRange(go.mComponents.OfType<MonoBehaviour>()));
			return list;
		}

		static bool Live(MonoBehaviour b) { return !b.mDestroyed && b.enabled && b.gameObject.activeInHierarchy; }

		internal static MethodInfo FindMethod(Type type, string name)
		{
			string key = type.FullName + "::" + name;
			MethodInfo method;
			if (sMethods.TryGetValue(key, out method)) return method;
			for (Type t = type; t != null && method == null; t = t.BaseType)
				method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
			sMethods[key] = method;
			return method;
		}

		internal static object Call(Component target, string name, object argument = null)
		{
			MethodInfo method = FindMethod(target.GetType(), name);
			if (method == null) return null;
			try
			{
				return method.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { argument });
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
				return null;
			}
		}

		internal static void Awake(Component c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (b == null || b.mAwoken) return;
			b.mAwoken = true;
			Call(b, "Awake");
		}

		internal static void AwakeTree(GameObject root)
		{
			if (root.mPrefab) return;
			List<Component> components = new List<Component>();
			Walk(root, go => go.activeInHierarchy, go => components.AddRange(go.mComponents));
			foreach (Component c in components) Awake(c);
		}

		internal static GameObject Clone(GameObject source, Dictionary<Object, Object> map)
		{
			List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
			GameObject clone = CloneTree(source, null, map, pairs);
			foreach (KeyValuePair<Component, Component> pair in pairs)
			{
				foreach (FieldInfo field in pair.Key.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
				{
					if (typeof(Delegate).IsAssignableFrom(field.FieldType)) continue;
					object value = field.GetValue(pair.Key);
					Object mapped;
					if (value is Object && map.TryGetValue((Object)value, out mapped)) value = mapped;
					field.SetValue(pair.Value, value);
				}
				if (pair.Key is Behaviour) ((Behaviour)pair.Value).enabled = ((Behaviour)pair.Key).enabled;
			}
			return clone;
		}

		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
		{
			GameObject go = new GameObject(source.name);
			go.layer = source.layer;
			go.tag = source.tag;
			go.mActiveSelf = source.mActiveSelf;
			if (parent != null) go.transform.parent = parent;
			go.transform.localPosition = source.transform.localPosition;
			go.transform.localEulerAngles = source.transform.localEulerAngles;
			go.transform.localScale = source.transform.localScale;
			map[source] = go;
			map[source.transform] = go.transform;
			foreach (Component c in source.mComponents)
			{
				if (c is Transform) continue;
				Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
				copy.gameObject = go;
				go.mComponents.Add(copy);
				map[c] = copy;
				pairs.Add(new KeyValuePair<Component, Component>(c, copy));
			}
			foreach (Transform child in source.transform) CloneTree(child.gameObject, go.transform, map, pairs);
			return go;
		}

		internal static void ScheduleDestroy(Object obj, float delay)
		{
			if ((object)obj != null) sDestroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
		}

		static void ProcessDestroyQueue(bool all)
		{
			foreach (KeyValuePair<Object, float> entry in sDestroyQueue.ToArray())
				if (all || entry.Value <= Time.time)
				{
					sDestroyQueue.Remove(entry);
					DestroyNow(entry.Key);
				}
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj.mDestroyed) return;
			GameObject go = obj as GameObject;
			if (go == null)
			{
				Component c = (Component)obj;
				if (c is MonoBehaviour && ((MonoBehaviour)c).mAwoken) Call(c, "OnDestroy");
				StopCoroutines(c as MonoBehaviour, null);
				c.gameObject.mComponents.Remove(c);
				c.mDestroyed = true;
				return;
			}
			foreach (Transform child in go.transform) DestroyNow(child.gameObject);
			foreach (Component c in go.mComponents.ToArray()) if (!(c is Transform)) DestroyNow(c);
			if (go.transform.parent != null) go.transform.parent = null;
			sRoots.Remove(go);
			go.transform.mDestroyed = true;
			go.mDestroyed = true;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			Coroutine c = new Coroutine { mOwner = owner, mMethodName = methodName };
			c.mStack.Push(routine);
			sCoroutines.Add(c);
			Step(c);
			return c;
		}

		internal static void StopCoroutines(MonoBehaviour owner, string methodName)
		{
			foreach (Coroutine c in sCoroutines)
				if (c.mOwner == owner && (methodName == null || c.mMethodName == methodName)) c.mDone = true;
		}

		internal static void StopCoroutines(GameObject go)
		{
			// The GameObject argument is ignored: every coroutine whose owner is inactive in the
			// hierarchy is stopped. Unity stops only the coroutines of the deactivated object's
			// behaviours.
			foreach (Coroutine c in sCoroutines)
				if (!c.mOwner.gameObject.activeInHierarchy) c.mDone = true;
		}

		static void Step(Coroutine c)
		{
			if (c.mLastFrame == Time.frameCount || c.mWaitUntil > Time.time + 0.0001f || (c.mWaitFor != null && !c.mWaitFor.mDone)) return;
			c.mLastFrame = Time.frameCount;
			c.mWaitFor = null;
			while (c.mStack.Count > 0 && !c.mDone)
			{
				IEnumerator top = c.mStack.Peek();
				bool more;
				try
				{
					more = top.MoveNext();
				}
				catch (Exception e)
				{
					Debug.LogException(e);
					c.mDone = true;
					return;
				}
				if (!more) { c.mStack.Pop(); continue; }
				object current = top.Current;
				if (current is IEnumerator) { c.mStack.Push((IEnumerator)current); continue; }
				if (current is WaitForSeconds) c.mWaitUntil = Time.time + ((WaitForSeconds)current).mSeconds;
				if (current is Coroutine) c.mWaitFor = (Coroutine)current;
				return;
			}
			c.mDone = true;
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static int frameCount { get; internal set; }
	}

	public static class Debug
	{
		public static System.IO.TextWriter Out = Console.Out;
		public static void Log(object message) { Out.WriteLine(message); }
		public static void LogWarning(object message) { Out.WriteLine("WARNING: " + message); }
		public static void LogError(object message) { Out.WriteLine("ERROR: " + message); }
		public static void LogException(Exception e) { LogError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace); }
		/// <summary>
		/// Only logs; in Unity Debug.Break pauses the editor.
		/// </summary>
		public static void Break() { Log("Debug.Break"); }
	}
}
