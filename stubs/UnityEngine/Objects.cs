// Stand-in for Unity's object model: Object, GameObject, Component, Behaviour, MonoBehaviour and Transform.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0, m_Type1;
		public RequireComponent(Type type) { m_Type0 = type; }
		public RequireComponent(Type type, Type type1) { m_Type0 = type; m_Type1 = type1; }
	}

	public class Object
	{
		static int sNextId;
		readonly int mId = ++sNextId;
		internal bool mDestroyed;
		string mName = "";

		public virtual string name { get { return mName; } set { mName = value; } }
		public int GetInstanceID() { return mId; }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }
		public override bool Equals(object other) { return ReferenceEquals(this, other); }
		public override int GetHashCode() { return mId; }

		static bool IsNull(Object o) { return (object)o == null || o.mDestroyed; }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static Object Instantiate(Object original)
		{
			// Only a GameObject or a Component can be copied here. Any other Object fails the cast
			// and throws, while Unity's Instantiate copies any Object.
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject clone = Engine.Clone(source, map);
			clone.name = source.name + "(Clone)";
			Engine.AwakeTree(clone);
			return map[original];
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object clone = Instantiate(original);
			Transform t = clone is GameObject ? ((GameObject)clone).transform : ((Component)clone).transform;
			t.position = position;
			t.rotation = rotation;
			return clone;
		}

		public static void Destroy(Object obj) { Engine.ScheduleDestroy(obj, 0f); }
		public static void Destroy(Object obj, float delay) { Engine.ScheduleDestroy(obj, delay); }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.transform.root.gameObject.mPersistent = true;
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			// Only components are gathered, so asking for typeof(GameObject) yields an empty
			// array, whereas Unity returns the active GameObjects.
			return Engine.SceneObjects().Where(go => go.activeInHierarchy)
				.SelectMany(go => go.mComponents).Where(c => type.IsInstanceOfType(c)).ToArray();
		}
		public static Object[] FindSceneObjectsOfType(Type type) { return FindObjectsOfType(type); }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> mComponents = new List<Component>();
		internal bool mActiveSelf = true;
		internal bool mPrefab;
		internal bool mPersistent;
		public int layer;
		public string tag = "Untagged";

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			mPrefab = Engine.sBuildingPrefab;
			Transform t = new Transform();
			t.gameObject = this;
			mComponents.Add(t);
			transform = t;
			if (!mPrefab) Engine.sRoots.Add(this);
		}

		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return mActiveSelf; } }
		public bool activeInHierarchy { get { return mActiveSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

		public void SetActive(bool value)
		{
			mActiveSelf = value;
			if (value) Engine.AwakeTree(this); else Engine.StopCoroutines(this);
		}

		public void SetActiveRecursively(bool value)
		{
			foreach (Transform t in transform.GetComponentsInChildren<Transform>(true)) t.gameObject.mActiveSelf = value;
			if (value) Engine.AwakeTree(this); else Engine.StopCoroutines(this);
		}

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
				foreach (Type t in new[] { req.m_Type0, req.m_Type1 })
					if (t != null && GetComponent(t) == null) AddComponent(t);
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			mComponents.Add(c);
			if (!mPrefab && activeInHierarchy) Engine.Awake(c);
			return c;
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component GetComponent(Type type) { return mComponents.FirstOrDefault(c => type.IsInstanceOfType(c)); }
		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public T[] GetComponents<T>() { return mComponents.OfType<T>().ToArray(); }
		public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>(false).FirstOrDefault(); }
		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> found = new List<T>();
			Engine.Walk(this, go => includeInactive || go.activeInHierarchy, go => found.AddRange(go.mComponents.OfType<T>()));
			return found.ToArray();
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			foreach (Component c in mComponents.ToArray())
			{
				MethodInfo m = Engine.FindMethod(c.GetType(), methodName);
				if (m == null || !(c is MonoBehaviour)) continue;
				received = true;
				m.Invoke(c, m.GetParameters().Length == 0 ? null : new object[] { value });
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver on " + name);
		}

		/// <summary>
		/// Each name is compared whole against an object's name, so a path such as "Parent/Child"
		/// finds nothing here, while Unity's GameObject.Find follows slash-separated paths.
		/// </summary>
		public static GameObject Find(string name)
		{
			GameObject found = null;
			foreach (GameObject root in Engine.sRoots.ToArray())
				Engine.Walk(root, go => go.activeInHierarchy, go => { if (found == null && go.name == name) found = go; });
			return found;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return gameObject.GetComponentsInChildren<T>(includeInactive); }

		public Renderer renderer { get { return gameObject.renderer; } }
		public Collider collider { get { return gameObject.collider; } }
		public Animation animation { get { return gameObject.animation; } }

		public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }
		public void SendMessage(string methodName, SendMessageOptions options) { gameObject.SendMessage(methodName, options); }
		public void SendMessage(string methodName, object value) { gameObject.SendMessage(methodName, value); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { gameObject.SendMessage(methodName, value, options); }
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain flag: changing it calls no OnEnable or OnDisable, which Unity calls on a
		/// MonoBehaviour when enabled changes.
		/// </summary>
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool mAwoken, mStarted;

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine, null); }
		public Coroutine StartCoroutine(string methodName) { return Engine.StartCoroutine(this, (IEnumerator)Engine.Call(this, methodName), methodName); }
		public void StopCoroutine(string methodName) { Engine.StopCoroutines(this, methodName); }
		public void StopAllCoroutines() { Engine.StopCoroutines(this, null); }
	}

	public class Transform : Component, IEnumerable
	{
		Transform mParent;
		readonly List<Transform> mChildren = new List<Transform>();
		/// <summary>
		/// Rotation is kept as Euler angles, not as a quaternion as in Unity, so parent and child
		/// angles combine by adding each axis.
		/// </summary>
		public Vector3 localPosition { get; set; }
		public Vector3 localEulerAngles { get; set; }
		public Vector3 localScale { get; set; } = Vector3.one;

		public Transform parent
		{
			get { return mParent; }
			set
			{
				Vector3 world = position;
				if (mParent != null) mParent.mChildren.Remove(this); else Engine.sRoots.Remove(gameObject);
				mParent = value;
				if (mParent != null) mParent.mChildren.Add(this); else if (!gameObject.mPrefab) Engine.sRoots.Add(gameObject);
				position = world;
			}
		}

		public Transform root { get { return mParent == null ? this : mParent.root; } }
		public Vector3 position
		{
			// World position is the parent's position plus the local offset, ignoring the parent's
			// rotation and scale, which Unity's Transform applies. A child at local (1,0,0) under
			// a parent at (5,0,0) scaled 2 is at (6,0,0) here, not (7,0,0).
			get { return mParent == null ? localPosition : mParent.position + localPosition; }
			set { localPosition = mParent == null ? value : value - mParent.position; }
		}
		public Vector3 eulerAngles
		{
			get { return mParent == null ? localEulerAngles : mParent.eulerAngles + localEulerAngles; }
			set { localEulerAngles = mParent == null ? value : value - mParent.eulerAngles; }
		}
		public Quaternion localRotation { get { return Quaternion.Euler(localEulerAngles); } set { localEulerAngles = value.eulerAngles; } }
		public Quaternion rotation { get { return Quaternion.Euler(eulerAngles); } set { eulerAngles = value.eulerAngles; } }
		public Vector3 lossyScale { get { return mParent == null ? localScale : Vector3.Scale(mParent.lossyScale, localScale); } }
		public Matrix4x4 localToWorldMatrix { get { return Matrix4x4.TRS(position, rotation, lossyScale); } }

		/// <summary>
		/// Adds to localPosition along the parent's axes, while Unity's Translate(Vector3) moves
		/// along the object's own rotated axes.
		/// </summary>
		public void Translate(Vector3 translation) { localPosition += translation; }
		public void Rotate(float x, float y, float z) { localEulerAngles += new Vector3(x, y, z); }
		public Vector3 TransformPoint(Vector3 point) { return position + rotation * Vector3.Scale(lossyScale, point); }

		public int childCount { get { return mChildren.Count; } }
		public int GetChildCount() { return mChildren.Count; }
		public Transform GetChild(int index) { return mChildren[index]; }
		public Transform FindChild(string name) { return Find(name); }
		public Transform Find(string name)
		{
			Transform t = this;
			foreach (string part in name.Split('/'))
			{
				t = t.mChildren.FirstOrDefault(c => c.name == part);
				if (t == null) return null;
			}
			return t;
		}
		public IEnumerator GetEnumerator() { return mChildren.ToList().GetEnumerator(); }
	}
}
