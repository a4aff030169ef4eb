// The stand-in's player loop (what Unity's native runtime does): the scene's objects, lifecycle messages,
// the frame (FixedUpdate and trigger messages, Start, Update, coroutines, Invoke, LateUpdate, deferred Destroy),
// scene loading through registered builders. Driven by UnityEngine.Host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Engine
	{
		internal static int s_suspendLifecycle;
		internal static int s_buildingAsset;
		static readonly List<GameObject> s_scene = new List<GameObject>();
		static readonly List<Behaviour> s_behaviours = new List<Behaviour>();
		static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
		static readonly List<InvokeEntry> s_invokes = new List<InvokeEntry>();
		static readonly List<KeyValuePair<Object, float>> s_destroyQueue = new List<KeyValuePair<Object, float>>();
		internal static readonly List<KeyValuePair<string, Action>> s_builders = new List<KeyValuePair<string, Action>>();
		static string s_pendingLevel;
		internal static int s_frame;
		static float s_fixedTime;

		class InvokeEntry { public MonoBehaviour mb; public string name; public float at; public float repeat; public bool dead; }

		#region Registry
		internal static void Register(GameObject go) { s_scene.Add(go); }
		internal static IEnumerable<GameObject> SceneObjects()
		{
			for (int i = 0; i < s_scene.Count; i++) if (!s_scene[i].m_destroyed) yield return s_scene[i];
		}
		internal static List<Transform> Tree(Transform root, bool includeInactive)
		{
			List<Transform> r = new List<Transform>();
			AddTree(root, includeInactive, r);
			return r;
		}
		static void AddTree(Transform t, bool includeInactive, List<Transform> r)
		{
			if (!includeInactive && !t.m_gameObject.activeInHierarchy) return;
			r.Add(t);
			foreach (Transform c in t.m_children.ToArray()) AddTree(c, includeInactive, r);
		}
		internal static T[] Collect<T>(GameObject go, bool children, bool includeInactive, bool firstOnly)
		{
			List<T> r = new List<T>();
			List<Transform> ts = children ? Tree(go.m_transform, includeInactive || go.m_isAsset) : new List<Transform> { go.m_transform };
			foreach (Transform t in ts)
				foreach (Component c in t.m_gameObject.m_components)
					if (!c.m_destroyed && c is T) { r.Add((T)(object)c); if (firstOnly) return r.ToArray(); }
			return r.ToArray();
		}
		#endregion

		#region Types
		static readonly Dictionary<string, Type> s_typeCache = new Dictionary<string, Type>();
		static bool s_gameLoaded;
		/// <summary>A class by name (full or short) among the loaded assemblies, game or stand-in, deriving from baseType.</summary>
		internal static Type FindType(string name, Type baseType)
		{
			string key = baseType.Name + ":" + name;
			Type found;
			if (s_typeCache.TryGetValue(key, out found)) return found;
			if (!s_gameLoaded) { s_gameLoaded = true; try { Assembly.Load("Game"); } catch (Exception) { } }
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type[] types;
				try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types; }
				foreach (Type t in types)
				{
					if (t == null || !baseType.IsAssignableFrom(t) || t.IsAbstract) continue;
					if (t.FullName == name) { found = t; break; }
					if (t.Name == name && found == null) found = t;
				}
				if (found != null && found.FullName == name) break;
			}
			if (found != null) s_typeCache[key] = found;
			return found;
		}
		#endregion

		#region Messages
		static readonly Dictionary<Type, Dictionary<string, MethodInfo[]>> s_methods = new Dictionary<Type, Dictionary<string, MethodInfo[]>>();
		/// <summary>Instance methods with that name, private ones too, searched up the class hierarchy (most derived first).</summary>
		internal static MethodInfo[] Methods(Type type, string name)
		{
			Dictionary<string, MethodInfo[]> d;
			if (!s_methods.TryGetValue(type, out d)) s_methods[type] = d = new Dictionary<string, MethodInfo[]>();
			MethodInfo[] r;
			if (d.TryGetValue(name, out r)) return r;
			List<MethodInfo> l = new List<MethodInfo>();
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(ScriptableObject) && t != typeof(object); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1) l.Add(m);
			return d[name] = l.ToArray();
		}
		static MethodInfo Pick(MethodInfo[] ms, object arg, bool hasArg)
		{
			MethodInfo none = null;
			foreach (MethodInfo m in ms)
			{
				ParameterInfo[] p = m.GetParameters();
				if (p.Length == 0) { if (none == null) none = m; continue; }
				Type pt = p[0].ParameterType;
				if (!hasArg) { if (none == null && p[0].IsOptional) none = m; continue; }
				if (arg == null ? !pt.IsValueType || Nullable.GetUnderlyingType(pt) != null : pt.IsInstanceOfType(arg)) return m;
			}
			return none;
		}
		/// <summary>Calls a message method if the object has one; an exception is logged, as Unity does. IEnumerator results run as coroutines.</summary>
		internal static bool Message(object target, string name, params object[] args)
		{
			bool hasArg = args.Length > 0;
			MethodInfo m = Pick(Methods(target.GetType(), name), hasArg ? args[0] : null, hasArg);
			if (m == null) return false;
			object arg = hasArg ? args[0] : null;
			ParameterInfo[] p = m.GetParameters();
			object[] a = p.Length == 0 ? null : new object[] { arg ?? (p[0].IsOptional && p[0].HasDefaultValue ? p[0].DefaultValue : p[0].ParameterType.IsValueType ? Activator.CreateInstance(p[0].ParameterType) : null) };
			try
			{
				IEnumerator e = m.Invoke(target, a) as IEnumerator;
				MonoBehaviour mb = target as MonoBehaviour;
				if (e != null && mb != null) StartCoroutine(mb, e);
			}
			catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException ?? ex); }
			catch (ArgumentException ex) { Debug.LogException(ex); }
			return true;
		}
		/// <summary>SendMessage on one object: every MonoBehaviour (disabled ones too) of an active object.</summary>
		internal static bool Send(GameObject go, string name, object value)
		{
			if (!go.activeInHierarchy) return false;
			bool got = false;
			foreach (Component c in go.m_components.ToArray())
				if (c is MonoBehaviour && !c.m_destroyed) got |= Message(c, name, value);
			return got;
		}
		#endregion

		#region Lifecycle
		internal static void OnComponentAdded(Component c)
		{
			Behaviour b = c as Behaviour;
			if (b == null || s_suspendLifecycle > 0 || c.m_gameObject.m_isAsset) return;
			if (c.m_gameObject.activeInHierarchy) Wake(b);
			RefreshEnabled(b);
		}
		static void Wake(Behaviour b)
		{
			if (b.m_awoken || b.m_destroyed) return;
			b.m_awoken = true;
			s_behaviours.Add(b);
			if (b is MonoBehaviour) Message(b, "Awake");
		}
		internal static void RefreshEnabled(Behaviour b)
		{
			if (s_suspendLifecycle > 0 || b.m_gameObject == null) return;
			bool want = !b.m_destroyed && b.m_awoken && b.m_enabled && b.m_gameObject.activeInHierarchy;
			if (want == b.m_isEnabledState) return;
			b.m_isEnabledState = want;
			if (b is MonoBehaviour) Message(b, want ? "OnEnable" : "OnDisable");
			else b.EngineEnable(want);
		}
		/// <summary>After an activation or parent change: Awake/OnEnable what became live, OnDisable what left, stop coroutines of inactive objects.</summary>
		internal static void Refresh(GameObject go)
		{
			if (s_suspendLifecycle > 0 || go == null || go.m_isAsset || go.m_destroyed) return;
			foreach (Transform t in Tree(go.m_transform, true))
			{
				GameObject g = t.m_gameObject;
				foreach (Component c in g.m_components.ToArray())
				{
					Behaviour b = c as Behaviour;
					if (b == null || b.m_destroyed || b.m_gameObject != g) continue;
					if (g.activeInHierarchy) Wake(b);
					RefreshEnabled(b);
					if (!g.activeInHierarchy && b is MonoBehaviour) StopCoroutines((MonoBehaviour)b);
				}
			}
		}
		#endregion

		#region Destroy
		internal static void QueueDestroy(Object o, float t) { s_destroyQueue.Add(new KeyValuePair<Object, float>(o, Time.time + Math.Max(0f, t))); }
		internal static void DestroyNow(Object o)
		{
			if (o.m_destroyed) return;
			if (o is GameObject) { DestroyGameObject((GameObject)o); return; }
			if (o is Transform) { Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead."); return; }
			Component c = o as Component;
			if (c != null)
			{
				Disable(c as Behaviour);
				if (c is MonoBehaviour && ((MonoBehaviour)c).m_awoken) Message(c, "OnDestroy");
				c.m_destroyed = true;
				if (c.m_gameObject != null) c.m_gameObject.m_components.Remove(c);
				return;
			}
			if (o is ScriptableObject) { Message(o, "OnDisable"); Message(o, "OnDestroy"); }
			o.m_destroyed = true;
		}
		static void DestroyGameObject(GameObject go)
		{
			List<Transform> tree = Tree(go.m_transform, true);
			foreach (Transform t in tree)
				foreach (Component c in t.m_gameObject.m_components.ToArray()) Disable(c as Behaviour);
			foreach (Transform t in tree)
				foreach (Component c in t.m_gameObject.m_components.ToArray())
					if (c is MonoBehaviour && ((MonoBehaviour)c).m_awoken && !c.m_destroyed) Message(c, "OnDestroy");
			foreach (Transform t in tree)
			{
				t.m_gameObject.m_destroyed = true;
				foreach (Component c in t.m_gameObject.m_components) c.m_destroyed = true;
			}
			if (go.m_transform.m_parent != null) go.m_transform.m_parent.m_children.Remove(go.m_transform);
			s_scene.RemoveAll(g => g.m_destroyed);
		}
		static void Disable(Behaviour b)
		{
			if (b != null && b.m_isEnabledState) { b.m_isEnabledState = false; if (b is MonoBehaviour) Message(b, "OnDisable"); }
		}
		#endregion

		#region Coroutines
		internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine)
		{
			if (routine == null) { Debug.LogError("Coroutine couldn't be started: the routine is null"); return null; }
			if (mb.m_gameObject == null || !mb.m_gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine { m_owner = mb, m_routine = routine };
			s_coroutines.Add(c);
			Step(c);
			return c;
		}
		static void Step(Coroutine c)
		{
			c.m_lastStep = s_frame;
			bool more;
			try { more = c.m_routine.MoveNext(); }
			catch (Exception e) { Debug.LogException(e); more = false; }
			if (!more || c.m_done)
			{
				c.m_done = true;
				// a coroutine waiting on this one goes on in the same frame, as in Unity
				foreach (Coroutine p in s_coroutines.ToArray())
					if (p.m_wait == (object)c && !p.m_done && p.m_lastStep != s_frame) Step(p);
				return;
			}
			object y = c.m_routine.Current;
			c.m_wait = y;
			if (y is WaitForSeconds) c.m_resumeAt = Time.time + ((WaitForSeconds)y).m_seconds;
			else if (y is IEnumerator) c.m_wait = StartCoroutine(c.m_owner, (IEnumerator)y);
		}
		static bool Ready(Coroutine c)
		{
			object w = c.m_wait;
			if (c.m_lastStep == s_frame) return false;
			if (w == null) return true;
			if (w is WaitForSeconds) return Time.time >= c.m_resumeAt;
			if (w is Coroutine) return ((Coroutine)w).m_done;
			if (w is AsyncOperation) return ((AsyncOperation)w).isDone;
			// Calls the WWW's Wait(5000) inside the frame before checking isDone; Unity never
			// waits inside a frame and only checks isDone again on later frames.
			if (w is WWW) { ((WWW)w).Wait(5000); return ((WWW)w).isDone; }
			// Any other yielded value resumes in the next frame's coroutine phase, after Update;
			// in Unity, WaitForEndOfFrame resumes at the end of the frame and WaitForFixedUpdate
			// after the fixed step.
			return true;
		}
		static void RunCoroutines()
		{
			for (int i = 0; i < s_coroutines.Count; i++)
			{
				Coroutine c = s_coroutines[i];
				if (c.m_done) continue;
				if (c.m_owner.m_destroyed || !c.m_owner.m_gameObject.activeInHierarchy) { c.m_done = true; continue; }
				if (Ready(c)) Step(c);
			}
			s_coroutines.RemoveAll(c => c.m_done);
		}
		static void StopCoroutines(MonoBehaviour mb)
		{
			foreach (Coroutine c in s_coroutines)
				if (c.m_owner == (object)mb) c.m_done = true;
		}
		#endregion

		#region Invoke
		internal static void AddInvoke(MonoBehaviour mb, string name, float time, float repeat)
		{
			s_invokes.Add(new InvokeEntry { mb = mb, name = name, at = Time.time + time, repeat = repeat });
		}
		internal static void CancelInvoke(MonoBehaviour mb, string name)
		{
			foreach (InvokeEntry e in s_invokes) if (e.mb == (object)mb && (name == null || e.name == name)) e.dead = true;
			s_invokes.RemoveAll(e => e.dead);
		}
		internal static bool IsInvoking(MonoBehaviour mb, string name)
		{
			foreach (InvokeEntry e in s_invokes) if (!e.dead && e.mb == (object)mb && (name == null || e.name == name)) return true;
			return false;
		}
		static void RunInvokes()
		{
			foreach (InvokeEntry e in s_invokes.ToArray())
			{
				if (e.dead) continue;
				if (e.mb.m_destroyed) { e.dead = true; continue; }
				if (Time.time < e.at) continue;
				if (e.repeat > 0f) e.at += e.repeat; else if (e.repeat < 0f) e.dead = true;
				if (!Message(e.mb, e.name)) Debug.LogError("Trying to Invoke method: " + e.mb.GetType().Name + "." + e.name + " couldn't be called.");
			}
			s_invokes.RemoveAll(e => e.dead);
		}
		#endregion

		#region Scenes
		internal static bool RequestLevel(string name)
		{
			if (LevelIndex(name) < 0)
			{
				Debug.LogError("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
				return false;
			}
			s_pendingLevel = name;
			return true;
		}
		internal static int LevelIndex(string name) { return s_builders.FindIndex(kv => kv.Key == name); }
		internal static bool LoadPending()
		{
			if (s_pendingLevel == null) return false;
			string name = s_pendingLevel;
			s_pendingLevel = null;
			foreach (GameObject go in s_scene.ToArray())
				if (!go.m_destroyed && go.m_transform.m_parent == null && !go.m_dontDestroyOnLoad) DestroyNow(go);
			Application.s_loadedLevelName = name;
			Time.s_levelLoadTime = Time.time;
			try { s_builders[LevelIndex(name)].Value(); }
			catch (Exception e) { Debug.LogException(e); }
			return true;
		}
		#endregion

		#region Frame
		static Behaviour[] Snapshot() { s_behaviours.RemoveAll(b => b.m_destroyed); return s_behaviours.ToArray(); }
		static void RunStarts()
		{
			foreach (Behaviour b in Snapshot())
				if (b is MonoBehaviour && !b.m_started && b.m_isEnabledState && !b.m_destroyed) { b.m_started = true; Message(b, "Start"); }
		}
		static void RunPhase(string name)
		{
			foreach (Behaviour b in Snapshot())
				if (b is MonoBehaviour && b.m_started && b.m_isEnabledState && !b.m_destroyed) Message(b, name);
		}
		/// <summary>One frame of the player loop.</summary>
		internal static void Frame()
		{
			s_frame++;
			LoadPending();
			float dt = Time.s_frameDelta * Time.s_timeScale;
			Time.s_deltaTime = dt;
			Time.s_timeD += dt;
			Time.s_unscaledTimeD += Time.s_frameDelta;
			Time.s_frameCount++;
			Input.BeginFrame();
			RunStarts();
			// Every fixed step still owed up to Time.s_time runs here with no cap, whereas Unity
			// limits one frame's catch-up through Time.maximumDeltaTime.
			while (Time.s_fixedDeltaTime > 0f && s_fixedTime + Time.s_fixedDeltaTime <= Time.s_time)
			{
				s_fixedTime += Time.s_fixedDeltaTime;
				Time.s_inFixed = true;
				RunPhase("FixedUpdate");
				Physics.Step();
				Time.s_inFixed = false;
			}
			RunStarts();
			RunPhase("Update");
			// Animation and AudioSource advance here, before coroutines resume; in Unity's order,
			// coroutines waiting on yield null or WaitForSeconds resume before the internal
			// animation update.
			foreach (Behaviour b in Snapshot())
				if (!(b is MonoBehaviour) && b.m_isEnabledState && !b.m_destroyed) b.EngineTick(dt);
			RunCoroutines();
			RunInvokes();
			RunStarts();
			RunPhase("LateUpdate");
			foreach (KeyValuePair<Object, float> kv in s_destroyQueue.ToArray())
				if (kv.Value <= Time.s_time) { s_destroyQueue.Remove(kv); if (!kv.Key.m_destroyed) DestroyNow(kv.Key); }
			Input.EndFrame();
		}
		/// <summary>Sends a message to every awoken MonoBehaviour of the active objects.</summary>
		internal static void Broadcast(string name)
		{
			foreach (Behaviour b in Snapshot())
				if (b is MonoBehaviour && !b.m_destroyed && b.m_gameObject.activeInHierarchy) Message(b, name);
		}
		internal static void Reset()
		{
			// OnDestroy handlers may create objects (a singleton asked for again): repeat until none is left.
			for (int pass = 0; pass < 5 && s_scene.Exists(go => !go.m_destroyed); pass++)
				foreach (GameObject go in s_scene.ToArray())
					if (!go.m_destroyed && go.m_transform.m_parent == null) DestroyNow(go);
			s_scene.Clear(); s_behaviours.Clear(); s_coroutines.Clear(); s_invokes.Clear(); s_destroyQueue.Clear();
			s_builders.Clear();
			s_pendingLevel = null;
			s_frame = 0; s_fixedTime = 0f;
			s_suspendLifecycle = 0; s_buildingAsset = 0;
		}
		#endregion
	}
}
