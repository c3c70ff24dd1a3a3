// Stand-in for Unity's player loop (UnityEngine is not available here): Awake, OnEnable, Start,
// FixedUpdate, Update, coroutines, Invoke and delayed Destroy with OnDestroy, in
// Unity's order. Messages are found by name on a component's type or its base types, private ones
// included, the most derived one winning. It renders nothing and simulates no physics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class WaitForEndOfFrame : YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal Stack<IEnumerator> routines = new Stack<IEnumerator>();
		internal object waitFor;
		internal float resumeTime;
		internal int resumeFrame;
		internal bool done;
	}

	internal static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static List<Invocation> invokes = new List<Invocation>();
		internal static List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
		internal static List<Component> pendingAwake;
		internal static int frame;
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		internal class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public float time, rate;
		}

		internal static IEnumerable<GameObject> Live()
		{
			foreach(GameObject go in objects.ToArray())
				if(go.inScene)
					yield return go;
		}

		internal static void Register(GameObject go) { objects.Add(go); }

		// Finds a message the way Unity does: by name, on the type or its base types, any access.
		internal static MethodInfo Find(Type type, string name)
		{
			string key = type.FullName + ":" + name;
			MethodInfo m;
			if(methods.TryGetValue(key, out m)) return m;
			for(Type t = type; m == null && t != null && t != typeof(Object); t = t.BaseType)
				foreach(MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if(mi.Name == name && mi.GetParameters().Length <= 1 && !mi.IsAbstract)
					{
						m = mi;
						break;
					}
			methods[key] = m;
			return m;
		}

		internal static object Call(Component c, string name, object arg)
		{
			MethodInfo m = Find(c.GetType(), name);
			if(m == null) return null;
			try
			{
				return m.Invoke(c, m.GetParameters().Length == 0 ? null : new object[] { arg });
			}catch(TargetInvocationException e)
			{
				// Like Unity, an exception in a message is logged and the loop goes on.
				Debug.LogError(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + c.GetType().Name + "." + name
					+ "\n" + e.InnerException.StackTrace);
				return null;
			}
		}

		static bool Runs(Component c) { return !c.destroyed && c.go.activeInHierarchy && c.go.inScene; }
		static bool Enabled(Component c) { Behaviour b = c as Behaviour; return b == null || b.enabled; }

		internal static void Added(Component c)
		{
			if(pendingAwake != null)
				pendingAwake.Add(c);
			else if(Runs(c))
				Wake(c);
		}

		internal static void Wake(Component c)
		{
			if(c.awoken || !Runs(c)) return;
			c.awoken = true;
			Call(c, "Awake", null);
			if(Runs(c) && Enabled(c))
				Call(c, "OnEnable", null);
		}

		internal static void ActivationChanged(GameObject go, bool nowActive)
		{
			List<Component> all = new List<Component>();
			Collect(go, all);
			foreach(Component c in all)
			{
				if(!nowActive)
				{
					if(c.awoken && Enabled(c))
						Call(c, "OnDisable", null);
					StopCoroutines(c as MonoBehaviour);
				}else if(pendingAwake == null)
				{
					if(!c.awoken)
						Wake(c);
					else if(Enabled(c) && Runs(c))
						Call(c, "OnEnable", null);
				}
			}
		}

		static void Collect(GameObject go, List<Component> all)
		{
			all.AddRange(go.components);
			foreach(Transform child in go.transform)
				Collect(child.gameObject, all);
		}

		internal static void DestroyLater(Object obj, float t)
		{
			doomed.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}

		internal static void DestroyNow(Object obj)
		{
			if(!obj) return;
			GameObject go = obj as GameObject;
			Component[] parts = go != null ? go.components.ToArray() : obj is Component ? new Component[] { (Component)obj } : new Component[0];
			if(go != null)
				foreach(Transform child in go.transform)
					DestroyNow(child.gameObject);
			// Every part hears OnDestroy while the others are still there, as in Unity.
			foreach(Component c in parts)
			{
				if(c.awoken && Runs(c) && Enabled(c))
					Call(c, "OnDisable", null);
				StopCoroutines(c as MonoBehaviour);
				CancelInvoke(c as MonoBehaviour);
				if(c.awoken)
					Call(c, "OnDestroy", null);
			}
			foreach(Component c in parts)
				c.destroyed = true;
			obj.destroyed = true;
			if(obj is Component)
				parts[0].go.components.Remove(parts[0]);
			if(obj is GameObject)
			{
				if(go.transform.parent != null)
					go.transform.parent.children.Remove(go.transform);
				objects.Remove(go);
			}
		}

		// A copy of the object, its children and components; references to the original's own
		// objects point at the copy's, as Unity's Instantiate does.
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			List<Component> pending = pendingAwake;
			pendingAwake = new List<Component>();
			GameObject copy = Copy(source, map);
			copy.name = source.name + "(Clone)";
			if(position.HasValue)
			{
				copy.transform.position = position.Value;
				copy.transform.rotation = rotation.Value;
			}
			foreach(KeyValuePair<Object, Object> pair in map)
				if(pair.Key is Component && !(pair.Key is Transform))
					CopyFields(pair.Key, pair.Value, map);
			List<Component> woken = pendingAwake;
			pendingAwake = pending;
			foreach(Component c in woken)
				Added(c);
			return map[original];
		}

		static GameObject Copy(GameObject source, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(source.name);
			map[source] = copy;
			copy.tag = source.tag;
			copy.layer = source.layer;
			copy.SetActive(source.activeSelf);
			Transform st = source.transform, ct = copy.transform;
			map[st] = ct;
			ct.localPosition = st.localPosition;
			ct.localRotation = st.localRotation;
			ct.localScale = st.localScale;
			foreach(Component c in source.components)
				if(!(c is Transform) && !c.destroyed)
					map[c] = copy.AddComponent(c.GetType());
			foreach(Transform child in st)
			{
				GameObject cc = Copy(child.gameObject, map);
				Transform t = cc.transform;
				Vector3 lp = t.localPosition, ls = t.localScale;
				Quaternion lr = t.localRotation;
				t.parent = ct;
				t.localPosition = lp;
				t.localRotation = lr;
				t.localScale = ls;
			}
			return copy;
		}

		// Engine components keep all their state; scripts keep their public fields, as Unity serializes.
		static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
		{
			// Unity also copies private fields marked SerializeField, which are skipped here. Here
			// a public field holding a type that Unity does not serialize, such as a dictionary,
			// is shared with the copy by reference, and so is an array of plain values, which
			// Unity would duplicate.
			for(Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
				foreach(FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if(f.IsPublic || t.Namespace == "UnityEngine")
						f.SetValue(to, Remap(f.GetValue(from), map));
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			Object o = value as Object;
			if(!ReferenceEquals(o, null) && map.ContainsKey(o))
				return map[o];
			Array a = value as Array;
			if(a != null && typeof(Object).IsAssignableFrom(a.GetType().GetElementType()))
			{
				Array copy = (Array)a.Clone();
				for(int i = 0; i < copy.Length; i++)
					copy.SetValue(Remap(copy.GetValue(i), map), i);
				return copy;
			}
			return value;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine co = new Coroutine();
			co.owner = owner;
			co.routines.Push(routine);
			coroutines.Add(co);
			Resume(co);
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour owner)
		{
			if(owner == null) return;
			foreach(Coroutine co in coroutines.ToArray())
				if(ReferenceEquals(co.owner, owner))
				{
					co.done = true;
					coroutines.Remove(co);
				}
		}

		static void Resume(Coroutine co)
		{
			co.waitFor = null;
			while(!co.done)
			{
				IEnumerator r = co.routines.Peek();
				bool more;
				try
				{
					more = r.MoveNext();
				}catch(Exception e)
				{
					Debug.LogError(e.GetType().Name + ": " + e.Message + " in a coroutine of " + co.owner.GetType().Name + "\n" + e.StackTrace);
					co.routines.Clear();
					co.routines.Push(r);
					more = false;
				}
				if(!more)
				{
					co.routines.Pop();
					if(co.routines.Count > 0) continue;
					co.done = true;
					coroutines.Remove(co);
					// A coroutine that waits on this one goes on at once.
					foreach(Coroutine other in coroutines.ToArray())
						if(other.waitFor == co)
							Resume(other);
					return;
				}
				object y = r.Current;
				if(y is IEnumerator)
				{
					co.routines.Push((IEnumerator)y);
					continue;
				}
				co.waitFor = y ?? "frame";
				if(y is WaitForSeconds)
					co.resumeTime = Time.time + ((WaitForSeconds)y).seconds;
				co.resumeFrame = frame + 1;
				return;
			}
		}

		static bool Ready(Coroutine co, bool endOfFrame)
		{
			object w = co.waitFor;
			if(w is WaitForEndOfFrame) return endOfFrame;
			// A WaitForSeconds skips the next-frame check, so a zero or already-elapsed wait
			// yielded before RunCoroutines(false) resumes in the same Step. Unity waits at least
			// until the next frame.
			if(endOfFrame || w == null || frame < co.resumeFrame && !(w is WaitForSeconds)) return false;
			if(w is WaitForSeconds) return Time.time >= co.resumeTime - 1e-5f;
			if(w is Coroutine) return ((Coroutine)w).done;
			if(w is WWW) return ((WWW)w).isDone;
			return true;
		}

		static void RunCoroutines(bool endOfFrame)
		{
			foreach(Coroutine co in coroutines.ToArray())
			{
				if(co.done) continue;
				if(!Runs(co.owner))
				{
					coroutines.Remove(co);
					continue;
				}
				if(Ready(co, endOfFrame))
					Resume(co);
			}
		}

		internal static void Invoke(MonoBehaviour owner, string method, float delay, float rate)
		{
			invokes.Add(new Invocation { owner = owner, method = method, time = Time.time + delay, rate = rate });
		}

		internal static bool IsInvoking(MonoBehaviour owner, string method)
		{
			return invokes.Exists(i => ReferenceEquals(i.owner, owner) && i.method == method);
		}

		internal static void CancelInvoke(MonoBehaviour owner)
		{
			invokes.RemoveAll(i => ReferenceEquals(i.owner, owner));
		}

		static void RunInvokes()
		{
			foreach(Invocation i in invokes.ToArray())
			{
				if(Time.time < i.time - 1e-5f || !invokes.Contains(i)) continue;
				if(i.rate < 0f)
					invokes.Remove(i);
				else
					i.time += i.rate;
				if(Runs(i.owner))
					Call(i.owner, i.method, null);
			}
		}

		static List<Component> Scripts()
		{
			List<Component> all = new List<Component>();
			foreach(GameObject go in Live())
				foreach(Component c in go.components)
					if(c is MonoBehaviour)
						all.Add(c);
			return all;
		}

		static void Each(string message)
		{
			foreach(Component c in Scripts())
				if(c.started && Runs(c) && Enabled(c))
					Call(c, message, null);
		}

		internal static float fixedTime;
		internal static string sceneToLoad;

		internal static void Step(float dt)
		{
			frame++;
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach(Component c in Scripts())
				if(c.awoken && !c.started && Runs(c) && Enabled(c))
				{
					c.started = true;
					IEnumerator routine = Call(c, "Start", null) as IEnumerator;
					if(routine != null)
						StartCoroutine((MonoBehaviour)c, routine);
				}
			float frameDelta = Time.deltaTime;
			Time.deltaTime = Time.fixedDeltaTime;
			// Each Step catches up every FixedUpdate it owes, however large dt is. Unity caps each
			// frame's catch-up at Time.maximumDeltaTime.
			while(fixedTime + Time.fixedDeltaTime <= Time.time + 1e-5f)
			{
				fixedTime += Time.fixedDeltaTime;
				Each("FixedUpdate");
			}
			Time.deltaTime = frameDelta;
			Each("Update");
			RunCoroutines(false);
			RunInvokes();
			RunCoroutines(true);
			foreach(KeyValuePair<Object, float> d in doomed.ToArray())
				if(d.Value <= Time.time + 1e-5f)
				{
					doomed.Remove(d);
					DestroyNow(d.Key);
				}
			Input.keys.Clear();
			if(sceneToLoad != null)
			{
				string scene = sceneToLoad;
				sceneToLoad = null;
				Player.LoadScene(scene);
			}
		}
	}

	public static class Time
	{
		public static float time;
		public static float deltaTime;
		public static float fixedDeltaTime = 0.02f;
		public static float timeScale = 1f;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		/// <summary>
		/// Errors are written to the console exactly like Log, without Unity's error severity or
		/// its captured stack trace.
		/// </summary>
		public static void LogError(object message) { Console.WriteLine(message); }
	}
}
