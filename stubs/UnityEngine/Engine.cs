// Stand-in of the Unity engine (headless): the start's handle. It runs one frame at a time
// (input, Start, Update, LateUpdate, physics, invokes and coroutines, destroys, a pending level
// load), builds scenes through the start's builder, delivers taps and resets all engine state.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		class Invoke_Entry { public MonoBehaviour target; public string method; public double due; }
		class Destroy_Entry { public Object target; public double due; }

		static List<GameObject> all = new List<GameObject>();
		static List<Invoke_Entry> invokes = new List<Invoke_Entry>();
		static List<Destroy_Entry> destroys = new List<Destroy_Entry>();
		static List<Coroutine> coroutines = new List<Coroutine>();
		static string pendingLevel;
		static bool building;

		/// <summary>Builds the named scene's objects (set by the start).</summary>
		public static Action<string> SceneBuilder;
		/// <summary>Every exception thrown by a script's message, in order.</summary>
		public static readonly List<Exception> Errors = new List<Exception>();
		public static bool Quitting { get; internal set; }
		static int FrameCount;

		/// <summary>Forgets every object, timer, key and setting but the file paths.</summary>
		public static void Reset()
		{
			foreach (GameObject go in all) { LJ_Destroy_Tree(go); }
			all = new List<GameObject>();
			invokes = new List<Invoke_Entry>();
			destroys = new List<Destroy_Entry>();
			coroutines = new List<Coroutine>();
			pendingLevel = null;
			building = false;
			Errors.Clear();
			Physics.LJ_Reset();
			Quitting = false;
			FrameCount = 0;
			Time.timeScale = 1;
			Time.now = 0;
			Input.LJ_Reset();
			Application.loadedLevelName = string.Empty;
			PlayerPrefs.LJ_Reload();
		}

		public static void Seed(int seed) { Random.LJ_Seed(seed); }

		/// <summary>Loads a scene at once: what LoadLevel does at the end of a frame.</summary>
		public static void LoadLevelNow(string name)
		{
			foreach (GameObject go in all.ToArray())
			{
				if (go.transform.parent == null && !go.keepOnLoad) { LJ_Destroy_Now(go); }
			}
			all.RemoveAll(g => g.destroyed);
			Application.loadedLevelName = name;
			building = true;
			try { SceneBuilder?.Invoke(name); }
			finally { building = false; }
			foreach (GameObject go in all.ToArray())
			{
				if (go.transform.parent == null) { LJ_Awake_Tree(go); }
			}
		}

		/// <summary>Marks an object and its children as a prefab: out of the scene, only cloned.</summary>
		public static GameObject MakePrefab(GameObject go)
		{
			go.isPrefab = true;
			return go;
		}

		/// <summary>A tap on the object (OnMouseUpAsButton), then one frame.</summary>
		public static void Tap(GameObject go)
		{
			// In this stub, OnMouseUpAsButton goes straight to the object's enabled behaviours,
			// with no pointer or collider check; in Unity it comes only from a mouse press and
			// release over the object's collider.
			if (LJ_In_Scene(go)) { LJ_Message(go, "OnMouseUpAsButton"); }
			Frame();
		}

		/// <summary>Sends a message to every live component of the scene.</summary>
		public static void Broadcast(string method, params object[] args)
		{
			foreach (Component c in LJ_Live_Components(false)) { LJ_Send(c, method, args); }
		}

		public static IEnumerable<Component> Components(GameObject go) { return go.components.Where(c => !c.destroyed).ToArray(); }
		public static IEnumerable<Transform> Children(Transform t) { return t.children.ToArray(); }
		public static GameObject Root(GameObject go) { return go.transform.root_GO; }

		public static IEnumerable<GameObject> Objects { get { return all.Where(LJ_In_Scene).ToArray(); } }

		/// <summary>Runs one frame of 0.02 s of game time times Time.timeScale.</summary>
		public static void Frame()
		{
			// Unlike Unity, which steps physics before Update and takes frame time from the clock,
			// each frame here runs Start, Update and LateUpdate first, then one physics step, and
			// always adds 0.02 s times timeScale.
			FrameCount++;
			foreach (Component c in LJ_Live_Components(true)) { LJ_Start(c); }
			foreach (Component c in LJ_Live_Components(true)) { if (LJ_Live(c)) { LJ_Start(c); LJ_Send(c, "Update"); } }
			foreach (Component c in LJ_Live_Components(true)) { if (LJ_Live(c)) { LJ_Send(c, "LateUpdate"); } }
			Physics.LJ_Step(all.Where(g => LJ_In_Scene(g) && g.activeInHierarchy).ToList());
			Time.now += 0.02 * Time.timeScale;
			foreach (Invoke_Entry e in invokes.Where(e => e.due <= Time.now + 1e-9).OrderBy(e => e.due).ToArray())
			{
				invokes.Remove(e);
				if (!e.target.destroyed) { LJ_Send(e.target, e.method); }
			}
			// In this stub, coroutines resume after LateUpdate, physics and invokes, where Unity
			// resumes one that yielded null after Update and before LateUpdate; one started this
			// frame waits for the next.
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.owner.destroyed) { co.done = true; }
				else if (co.frame != FrameCount) { LJ_Step(co); }
			}
			coroutines.RemoveAll(c => c.done);
			foreach (Destroy_Entry e in destroys.Where(e => e.due <= Time.now + 1e-9).ToArray())
			{
				destroys.Remove(e);
				LJ_Destroy_Now(e.target);
			}
			all.RemoveAll(g => g.destroyed);
			Input.LJ_Clear();
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				LoadLevelNow(level);
			}
		}

		internal static void LJ_Load_Level(string name) { pendingLevel = name; }

		static bool LJ_In_Scene(GameObject go) { return !go.destroyed && !go.transform.root_GO.isPrefab; }

		static bool LJ_Live(Component c)
		{
			return !c.destroyed && c.gameObject.activeInHierarchy && (!(c is Behaviour b) || b.enabled);
		}

		static List<Component> LJ_Live_Components(bool behavioursOnly)
		{
			return all.Where(g => LJ_In_Scene(g) && g.activeInHierarchy)
				.SelectMany(g => g.components.ToArray())
				.Where(c => behavioursOnly ? c is MonoBehaviour && LJ_Live(c) : !c.destroyed).ToList();
		}

		static void LJ_Start(Component c)
		{
			if (c.started || !c.awoken) { return; }
			c.started = true;
			LJ_Send(c, "Start");
		}

		internal static void LJ_Register(GameObject go) { all.Add(go); }

		internal static void LJ_Added(Component c)
		{
			if (!building && LJ_In_Scene(c.gameObject) && c.gameObject.activeInHierarchy) { LJ_Awake(c); }
		}

		internal static void LJ_Awake_Tree(GameObject go)
		{
			if (building || !LJ_In_Scene(go) || !go.activeInHierarchy) { return; }
			foreach (Component c in go.components.ToArray()) { LJ_Awake(c); }
			foreach (Transform child in go.transform.children.ToArray()) { LJ_Awake_Tree(child.gameObject); }
		}

		static void LJ_Awake(Component c)
		{
			if (c.awoken || c.destroyed) { return; }
			c.awoken = true;
			LJ_Send(c, "Awake");
		}

		internal static Type LJ_Find_Type(string name)
		{
			return AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(t => t != null);
		}

		internal static GameObject LJ_Find(string name)
		{
			return all.FirstOrDefault(g => g.name == name && LJ_In_Scene(g) && g.activeInHierarchy);
		}

		/// <summary>Calls a method by name through reflection, whatever its access; exceptions are logged as Unity does.</summary>
		internal static void LJ_Send(Component c, string method, params object[] args)
		{
			for (Type t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
			{
				MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == method && (x.GetParameters().Length == 0 || x.GetParameters().Length == args.Length));
				if (m == null) { continue; }
				try { m.Invoke(c, m.GetParameters().Length == 0 ? null : args); }
				catch (TargetInvocationException e)
				{
					Errors.Add(e.InnerException);
					Console.WriteLine("Exception in " + c.GetType().Name + "." + method + ": " + LJ_Short(e.InnerException));
				}
				return;
			}
		}

		/// <summary>Sends a message to every enabled behaviour of an active object.</summary>
		internal static void LJ_Message(GameObject go, string method, params object[] args)
		{
			if (go.destroyed || !go.activeInHierarchy) { return; }
			foreach (Component target in go.components.ToArray())
			{
				if (target is MonoBehaviour b && b.enabled && !b.destroyed) { LJ_Send(target, method, args); }
			}
		}

		static string LJ_Short(Exception e)
		{
			string at = (e.StackTrace ?? string.Empty).Split('\n')[0].Trim();
			return e.GetType().Name + ": " + e.Message + " " + at;
		}

		internal static void LJ_Invoke(MonoBehaviour mb, string method, float time)
		{
			invokes.Add(new Invoke_Entry { target = mb, method = method, due = Time.now + time });
		}

		internal static void LJ_Cancel_Invoke(MonoBehaviour mb, string method)
		{
			invokes.RemoveAll(e => e.target == mb && e.method == method);
		}

		internal static Coroutine LJ_Start_Coroutine(MonoBehaviour mb, IEnumerator routine)
		{
			Coroutine co = new Coroutine { owner = mb, frame = FrameCount };
			co.stack.Push(routine);
			coroutines.Add(co);
			LJ_Step(co);
			return co;
		}

		static void LJ_Step(Coroutine co)
		{
			co.frame = FrameCount;
			while (true)
			{
				if (co.waitFor is Coroutine inner && !inner.done) { return; }
				if (co.waitFor is WWW www && !www.isDone) { return; }
				co.waitFor = null;
				if (co.stack.Count == 0) { co.done = true; return; }
				IEnumerator top = co.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e)
				{
					Errors.Add(e);
					Console.WriteLine("Exception in coroutine of " + co.owner.GetType().Name + ": " + LJ_Short(e));
					co.done = true;
					return;
				}
				if (!more) { co.stack.Pop(); continue; }
				object current = top.Current;
				if (current is IEnumerator nested) { co.stack.Push(nested); continue; }
				if (current is Coroutine || current is WWW) { co.waitFor = current; continue; }
				return;
			}
		}

		internal static void LJ_Destroy_Later(Object obj, float t)
		{
			destroys.Add(new Destroy_Entry { target = obj, due = Time.now + t });
		}

		static void LJ_Destroy_Now(Object obj)
		{
			if (obj.destroyed) { return; }
			if (obj is GameObject go)
			{
				go.transform.parentValue?.children.Remove(go.transform);
				LJ_Destroy_Tree(go);
			}
			else if (obj is Component c && !(c is Transform))
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
			else { obj.destroyed = true; }
		}

		static void LJ_Destroy_Tree(GameObject go)
		{
			go.destroyed = true;
			foreach (Component c in go.components) { c.destroyed = true; }
			foreach (Transform child in go.transform.children.ToArray()) { LJ_Destroy_Tree(child.gameObject); }
		}

		/// <summary>Instantiate: clones a GameObject with its children and components.</summary>
		internal static Object LJ_Clone(Object original, Vector3? position)
		{
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject copy = LJ_Clone_Tree(source, null, map);
			copy.name = source.name + "(Clone)";
			if (position.HasValue) { copy.transform.localPosition = position.Value; }
			foreach (KeyValuePair<Object, Object> pair in map.ToArray())
			{
				if (pair.Key is Component from && !(from is Transform)) { LJ_Copy_Fields(from, (Component)pair.Value, map); }
			}
			LJ_Awake_Tree(copy);
			return original is Component comp ? map[comp] : copy;
		}

		static GameObject LJ_Clone_Tree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(source.name) { tag = source.tag, activeSelfValue = source.activeSelfValue };
			map[source] = go;
			map[source.transform] = go.transform;
			if (parent != null) { go.transform.parentValue = parent; parent.children.Add(go.transform); }
			go.transform.localPosition = source.transform.localPosition;
			go.transform.localScale = source.transform.localScale;
			go.transform.eulerAngles = source.transform.eulerAngles;
			foreach (Component c in source.components)
			{
				if (c is Transform || c.destroyed) { continue; }
				Component n = (Component)Activator.CreateInstance(c.GetType());
				n.Attach(go);
				go.components.Add(n);
				map[c] = n;
			}
			foreach (Transform child in source.transform.children) { LJ_Clone_Tree(child.gameObject, go.transform, map); }
			return go;
		}

		static void LJ_Copy_Fields(Component from, Component to, Dictionary<Object, Object> map)
		{
			bool engineType = from.GetType().Assembly == typeof(Engine).Assembly;
			for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!engineType && !f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) { continue; }
					if (f.IsInitOnly) { continue; }
					f.SetValue(to, LJ_Remap(f.GetValue(from), map));
				}
			}
		}

		static object LJ_Remap(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o && map.TryGetValue(o, out Object mapped)) { return mapped; }
			if (value is Material m) { return m.LJ_Copy(); }
			if (value is Array array && !array.GetType().GetElementType().IsValueType)
			{
				Array copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++) { copy.SetValue(LJ_Remap(copy.GetValue(i), map), i); }
				return copy;
			}
			return value;
		}
	}
}
