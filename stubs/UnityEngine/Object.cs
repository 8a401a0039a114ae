// Stand-in for Unity's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): only what the game's scripts and the host call, with Unity's semantics.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		static int lastId;
		internal int id = NextId();
		internal bool destroyed;
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// Unity's equality: a destroyed object equals null.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return ReferenceEquals(this, other); }
		public override int GetHashCode() { return id; }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject clone = source.Clone(null);
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			clone.Activate();
			if (original is GameObject) return clone;
			return clone.components[source.components.IndexOf((Component)original)];
		}

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t)
		{
			if (obj != null) Player.destroys.Add(new KeyValuePair<Object, double>(obj, Player.time + t));
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.persistent = true;
		}

		internal static int NextId() { return ++lastId; }
		internal virtual void DestroyNow() { destroyed = true; }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool persistent, asset;
		bool activeSelf = true;
		string objectTag = "Untagged";

		public GameObject(string name) : this(name, false) { }
		internal GameObject(string name, bool asset)
		{
			this.name = name;
			this.asset = asset;
			Add(new Transform());
			if (!asset) Player.objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }
		public string tag { get { return objectTag; } set { objectTag = value; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public bool activeInHierarchy
		{
			get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (value == activeSelf) return;
			bool wasActive = activeInHierarchy;
			activeSelf = value;
			if (asset || wasActive == activeInHierarchy) return;
			if (value) Activate();
			else Deactivate();
		}

		// Awake (once) and OnEnable for every behaviour of this object and its children that is now active.
		internal void Activate()
		{
			if (asset || Player.building || !activeInHierarchy) return;
			foreach (Component c in components.ToArray()) Wake(c as MonoBehaviour);
			foreach (Transform child in transform.children.ToArray()) child.gameObject.Activate();
		}

		void Wake(MonoBehaviour b)
		{
			if (b == null || asset || Player.building || !activeInHierarchy) return;
			if (!b.awoken) { b.awoken = true; Player.Send(b, "Awake"); }
			if (b.enabled && activeInHierarchy) Player.Send(b, "OnEnable");
		}

		internal void Deactivate()
		{
			foreach (Transform child in transform.children.ToArray())
				if (child.gameObject.activeSelf) child.gameObject.Deactivate();
			foreach (Component c in components.ToArray())
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (b != null && b.awoken && b.enabled) Player.Send(b, "OnDisable");
			}
		}

		internal T Add<T>(T c) where T : Component
		{
			c.go = this;
			components.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = Add(new T());
			Wake(c as MonoBehaviour);
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components) if (c is T t && !c.destroyed) return t;
			return default(T);
		}

		public T[] GetComponents<T>()
		{
			List<T> found = new List<T>();
			foreach (Component c in components) if (c is T t && !c.destroyed) found.Add(t);
			return found.ToArray();
		}

		public T GetComponentInChildren<T>()
		{
			if (!activeInHierarchy) return default(T);
			T own = GetComponent<T>();
			if (own != null) return own;
			foreach (Transform child in transform.children)
			{
				T found = child.gameObject.GetComponentInChildren<T>();
				if (found != null) return found;
			}
			return default(T);
		}

		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
		public static GameObject FindGameObjectWithTag(string tag)
		{
			GameObject[] all = FindGameObjectsWithTag(tag);
			return all.Length > 0 ? all[0] : null;
		}
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Player.objects.FindAll(o => o.tag == tag && o.activeInHierarchy).ToArray();
		}

		// A copy of this object and its children, as Instantiate makes it: new behaviours with the
		// public fields copied, engine components with their settings, each renderer its own material.
		internal GameObject Clone(Transform parent)
		{
			GameObject copy = new GameObject(asset ? name + "(Clone)" : name);
			copy.tag = tag;
			copy.activeSelf = activeSelf;
			copy.transform.localScale = transform.localScale;
			copy.transform.rotation = transform.rotation;
			copy.transform.position = transform.position;
			if (parent != null) copy.transform.parent = parent;
			foreach (Component c in components)
				if (!(c is Transform) && !c.destroyed) copy.Add(c.Copy());
			foreach (Transform child in transform.children) child.gameObject.Clone(copy.transform);
			return copy;
		}

		internal override void DestroyNow()
		{
			if (destroyed) return;
			if (activeInHierarchy) Deactivate();
			destroyed = true;
			foreach (Component c in components) c.destroyed = true;
			foreach (Transform child in transform.children.ToArray()) child.gameObject.DestroyNow();
			if (transform.parent != null) transform.parent.children.Remove(transform);
			Player.objects.Remove(this);
		}
	}

	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public Renderer renderer { get { return go.GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return go.GetComponent<Rigidbody>(); } }
		public Rigidbody2D rigidbody2D { get { return go.GetComponent<Rigidbody2D>(); } }

		public T GetComponent<T>() { return go.GetComponent<T>(); }
		public T[] GetComponents<T>() { return go.GetComponents<T>(); }
		public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }

		// Engine components copy their settings; MonoBehaviour overrides this.
		internal virtual Component Copy()
		{
			Component c = (Component)MemberwiseClone();
			c.id = NextId();
			c.go = null;
			return c;
		}

		internal override void DestroyNow()
		{
			if (destroyed) return;
			MonoBehaviour b = this as MonoBehaviour;
			if (b != null && b.awoken && b.enabled && go.activeInHierarchy) Player.Send(b, "OnDisable");
			destroyed = true;
			go.components.Remove(this);
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (value == isEnabled) return;
				isEnabled = value;
				MonoBehaviour b = this as MonoBehaviour;
				if (b != null && b.awoken && go.activeInHierarchy) Player.Send(b, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		internal override Component Copy()
		{
			MonoBehaviour copy = (MonoBehaviour)Activator.CreateInstance(GetType());
			foreach (var field in GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public))
				field.SetValue(copy, field.GetValue(this));
			copy.enabled = enabled;
			return copy;
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine(this, routine);
			c.Advance();
			if (!c.done) Player.routines.Add(c);
			return c;
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Player.invokes.Add(new Player.Invoke { owner = this, method = methodName, due = Player.time + time, rate = repeatRate });
		}

		public void CancelInvoke(string methodName)
		{
			Player.invokes.RemoveAll(i => i.owner == this && i.method == methodName);
		}
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	// A running coroutine: resumes next frame after yield null, after the time of a WaitForSeconds,
	// or once a coroutine it yields has ended.
	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		readonly IEnumerator routine;
		internal bool done;
		int resumeFrame;
		double resumeTime;
		Coroutine waitFor;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; this.routine = routine; }

		internal bool Ready
		{
			get { return (waitFor == null || waitFor.done) && Player.frame >= resumeFrame && Player.time + 1e-9 >= resumeTime; }
		}

		internal void Advance()
		{
			waitFor = null;
			if (!routine.MoveNext()) { done = true; return; }
			object current = routine.Current;
			resumeFrame = Player.frame + 1;
			if (current is WaitForSeconds w) resumeTime = Player.time + w.seconds;
			else if (current is Coroutine c) waitFor = c;
		}
	}

	public sealed class Transform : Component
	{
		Vector3 worldPosition;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localScale = Vector3.one;
		public Quaternion rotation = Quaternion.identity;

		// Moving a transform moves its children by as much.
		public Vector3 position
		{
			get { return worldPosition; }
			set
			{
				Vector3 delta = value - worldPosition;
				worldPosition = value;
				foreach (Transform child in children) child.position = child.position + delta;
			}
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}

		internal Vector3 lossyScale
		{
			get { return parent == null ? localScale : Vector3.Scale(localScale, parent.lossyScale); }
		}

		public Transform GetChild(int index) { return children[index]; }
		public Transform Find(string name) { return children.Find(c => c.name == name); }
		public void Rotate(Vector3 eulerAngles) { rotation = rotation * Quaternion.Euler(eulerAngles); }
		public void Translate(Vector3 translation) { position = position + rotation * translation; }
	}
}
