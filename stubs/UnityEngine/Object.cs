// Stand-in for Unity's object model (UnityEngine is not available here): objects, game objects,
// components and transforms under Unity's names, run by the frame loop in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objName;
		internal bool destroyed;

		public virtual string name { get { return objName; } set { objName = value; } }

		// Like Unity, a destroyed object equals null and is false.
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			bool an = ReferenceEquals(a, null) || a.destroyed, bn = ReferenceEquals(b, null) || b.destroyed;
			return an || bn ? an && bn : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		/// <summary>
		/// Equals compares references only, so a destroyed object's Equals(null) is false here.
		/// Unity's Equals follows its == and gives true.
		/// </summary>
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t) { if(obj) Engine.DestroyLater(obj, t); }

		public static Object Instantiate(Object original) { return Engine.Clone(original, null, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Engine.Clone(original, position, rotation);
		}
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return (T)Engine.Clone(original, position, rotation);
		}

		public static Object FindObjectOfType(Type type)
		{
			Object[] found = FindObjectsOfType(type);
			return found.Length > 0 ? found[0] : null;
		}

		// The array is of the asked type, so callers may cast it, as in Unity.
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> list = new List<Object>();
			// Only components are gathered here, so asking for typeof(GameObject) gives an empty
			// array. Unity returns the active game objects instead.
			foreach(GameObject go in Engine.Live())
				if(go.activeInHierarchy)
					foreach(Component c in go.components)
						if(type.IsInstanceOfType(c))
							list.Add(c);
			Array a = Array.CreateInstance(type, list.Count);
			for(int i = 0; i < list.Count; i++)
				a.SetValue(list[i], i);
			return (Object[])a;
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool asset;
		bool active = true;
		public int layer;
		public string tag = "Untagged";

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			components.Add(new Transform());
			components[0].gameObject = this;
			Engine.Register(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		internal bool inScene { get { return !destroyed && !transform.root.gameObject.asset; } }

		public void SetActive(bool value)
		{
			if(active == value) return;
			bool was = activeInHierarchy;
			active = value;
			if(was != activeInHierarchy)
				Engine.ActivationChanged(this, !was);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			Engine.Added(c);
			return c;
		}

		public T GetComponent<T>() where T : class { return GetComponent(typeof(T)) as T; }

		public Component GetComponent(Type type)
		{
			foreach(Component c in components)
				if(type.IsInstanceOfType(c) && !c.destroyed)
					return c;
			return null;
		}

		public T[] GetComponents<T>() where T : class
		{
			List<T> list = new List<T>();
			foreach(Component c in components)
				if(c is T && !c.destroyed)
					list.Add(c as T);
			return list.ToArray();
		}

		// Calls the named method on every component that has one, as Unity does.
		public void SendMessage(string methodName) { SendMessage(methodName, null); }
		public void SendMessage(string methodName, object value)
		{
			foreach(Component c in components.ToArray())
				if(!c.destroyed)
					Engine.Call(c, methodName, value);
		}

		public bool CompareTag(string t) { return tag == t; }

		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }

		public static GameObject FindGameObjectWithTag(string tag)
		{
			GameObject[] all = FindGameObjectsWithTag(tag);
			return all.Length > 0 ? all[0] : null;
		}

		/// <summary>
		/// A tag that no object carries gives an empty array here, even when the tag is not
		/// defined. Unity throws for an undefined tag.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> list = new List<GameObject>();
			foreach(GameObject go in Engine.Live())
				if(go.tag == tag && go.activeInHierarchy)
					list.Add(go);
			return list.ToArray();
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
	}

	public class Component : Object
	{
		internal GameObject go;
		internal bool awoken, started, disabledOnce;

		public GameObject gameObject { get { return go; } internal set { go = value; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }
		public bool CompareTag(string t) { return go.tag == t; }
		public T GetComponent<T>() where T : class { return go.GetComponent<T>(); }
		public T[] GetComponents<T>() where T : class { return go.GetComponents<T>(); }
		public void SendMessage(string methodName) { go.SendMessage(methodName, null); }
		public void SendMessage(string methodName, object value) { go.SendMessage(methodName, value); }
		public Renderer renderer { get { return go.renderer; } }
		public Rigidbody rigidbody { get { return go.rigidbody; } }
		public Collider collider { get { return go.collider; } }
		public AudioSource audio { get { return go.audio; } }
		public Camera camera { get { return go.camera; } }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if(isEnabled == value) return;
				isEnabled = value;
				if(awoken && go.activeInHierarchy)
					Engine.Call(this, value ? "OnEnable" : "OnDisable", null);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
		public void Invoke(string methodName, float time) { Engine.Invoke(this, methodName, time, -1f); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.Invoke(this, methodName, time, repeatRate); }
		public bool IsInvoking(string methodName) { return Engine.IsInvoking(this, methodName); }
	}

	public class Transform : Component, IEnumerable
	{
		Vector3 localPos;
		Quaternion localRot = Quaternion.identity;
		Vector3 localScl = Vector3.one;
		// The angles last set, returned while the rotation is unchanged, as Unity's editor hint.
		Vector3? eulerHint;
		Transform parentT;
		internal List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
		public Vector3 localScale { get { return localScl; } set { localScl = value; } }
		public Quaternion localRotation { get { return localRot; } set { localRot = value; eulerHint = null; } }

		public Vector3 localEulerAngles
		{
			get { return eulerHint ?? localRot.eulerAngles; }
			set { localRot = Quaternion.Euler(value); eulerHint = value; }
		}

		public Vector3 position
		{
			get { return parentT == null ? localPos : parentT.TransformPoint(localPos); }
			set { localPos = parentT == null ? value : parentT.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return parentT == null ? localRot : parentT.rotation * localRot; }
			set { localRotation = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }
		public Vector3 lossyScale { get { return parentT == null ? localScl : Vector3.Scale(parentT.lossyScale, localScl); } }
		public Vector3 up { get { return rotation * Vector3.up; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public Vector3 TransformPoint(Vector3 p)
		{
			Vector3 q = localPos + localRot * Vector3.Scale(localScl, p);
			return parentT == null ? q : parentT.TransformPoint(q);
		}

		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 q = Quaternion.Inverse(localRot) * ((parentT == null ? p : parentT.InverseTransformPoint(p)) - localPos);
			return new Vector3(q.x / localScl.x, q.y / localScl.y, q.z / localScl.z);
		}

		// Setting the parent keeps the world position, rotation and scale, as in Unity.
		public Transform parent
		{
			get { return parentT; }
			set
			{
				if(value == parentT) return;
				Vector3 pos = position, scl = lossyScale;
				Quaternion rot = rotation;
				bool wasActive = go.activeInHierarchy;
				if(parentT != null) parentT.children.Remove(this);
				parentT = value;
				if(value != null) value.children.Add(this);
				position = pos;
				rotation = rot;
				Vector3 ps = value == null ? Vector3.one : value.lossyScale;
				localScl = new Vector3(scl.x / ps.x, scl.y / ps.y, scl.z / ps.z);
				if(wasActive != go.activeInHierarchy)
					Engine.ActivationChanged(go, !wasActive);
			}
		}

		public Transform root { get { return parentT == null ? this : parentT.root; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int i) { return children[i]; }

		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }
}
