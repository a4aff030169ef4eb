// Stand-in for UnityEngine.Object: names, Instantiate, Destroy, DontDestroyOnLoad, FindObjectOfType(s),
// and Unity's "destroyed object == null" comparison.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		static int s_nextId;
		internal readonly int m_instanceId = ++s_nextId;
		internal bool m_destroyed;
		internal string m_name = "";

		/// <summary>
		/// Reading the name of a destroyed object still works here, unlike Unity, which throws
		/// MissingReferenceException.
		/// </summary>
		public string name { get { return GetName(); } set { SetName(value); } }
		internal virtual string GetName() { return m_name; }
		internal virtual void SetName(string value) { m_name = value ?? ""; }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }
		public override int GetHashCode() { return m_instanceId; }
		public override bool Equals(object other) { return other is Object ? this == (Object)other : other == null && m_destroyed; }

		static bool IsNull(Object o) { return (object)o == null || o.m_destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }

		#region Destroy
		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t)
		{
			if (IsNull(obj)) return;
			Engine.QueueDestroy(obj, t);
		}
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target is Component ? ((Component)target).gameObject : null);
			if (go == null) return;
			go.transform.root.gameObject.m_dontDestroyOnLoad = true;
		}
		#endregion

		#region Find
		public static Object FindObjectOfType(Type type)
		{
			Object[] all = FindObjectsOfType(type);
			return all.Length > 0 ? all[0] : null;
		}
		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
		/// <summary>Active scene objects of the type, as an array of that type (castable like Unity's).</summary>
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in Engine.SceneObjects())
			{
				if (!go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) { found.Add(go); continue; }
				foreach (Component c in go.m_components)
					if (!c.m_destroyed && type.IsInstanceOfType(c)) found.Add(c);
			}
			Type elem = typeof(Object).IsAssignableFrom(type) ? type : typeof(Object);
			Array arr = Array.CreateInstance(elem, found.Count);
			for (int i = 0; i < found.Count; i++) arr.SetValue(found[i], i);
			return (Object[])arr;
		}
		public static T[] FindObjectsOfType<T>() where T : Object { return (T[])FindObjectsOfType(typeof(T)); }
		#endregion

		#region Instantiate
		public static Object Instantiate(Object original)
		{
			if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject srcGo = original as GameObject ?? (original is Component ? ((Component)original).gameObject : null);
			if (srcGo == null)
			{
				Object copy = (Object)Activator.CreateInstance(original.GetType(), true);
				// Every own field is copied here, private unserialized ones too, unlike Unity,
				// which copies only serialized fields.
				CopyFields(original, copy, null, true);
				copy.m_name = original.m_name + "(Clone)";
				return copy;
			}
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject clone;
			Engine.s_suspendLifecycle++;
			try
			{
				clone = CloneTree(srcGo, map);
				foreach (KeyValuePair<Object, Object> kv in map)
					if (kv.Key is Component && !(kv.Key is Transform))
					{
						bool engine = kv.Key.GetType().Assembly == typeof(Object).Assembly;
						CopyFields(kv.Key, kv.Value, map, engine);
						if (engine) ((Component)kv.Value).AfterClone();
					}
				clone.m_name = srcGo.m_name + "(Clone)";
			}
			finally { Engine.s_suspendLifecycle--; }
			Engine.Refresh(clone);
			return map[original];
		}

		static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
		{
			GameObject dst = new GameObject(src.m_name);
			map[src] = dst;
			map[src.transform] = dst.transform;
			dst.m_activeSelf = src.m_activeSelf;
			dst.m_tag = src.m_tag;
			dst.layer = src.layer;
			Transform st = src.transform, dt = dst.transform;
			dt.m_localPosition = st.m_localPosition; dt.m_localRotation = st.m_localRotation; dt.m_localScale = st.m_localScale;
			foreach (Component c in src.m_components)
			{
				if (c is Transform || c.m_destroyed) continue;
				Component n = dst.AddComponent(c.GetType());
				if (n == null) continue;
				map[c] = n;
				if (c is Behaviour) ((Behaviour)n).m_enabled = ((Behaviour)c).m_enabled;
			}
			foreach (Transform ch in st.m_children)
			{
				GameObject cc = CloneTree(ch.gameObject, map);
				cc.transform.m_parent = dt;
				dt.m_children.Add(cc.transform);
			}
			return dst;
		}

		/// <summary>Copies serialized fields (engine types: all of their own fields), remapping references inside the clone.</summary>
		internal static void CopyFields(object src, object dst, Dictionary<Object, Object> map, bool allFields)
		{
			for (Type t = src.GetType(); t != null && t != typeof(Object) && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!allFields && !IsSerialized(f)) continue;
					f.SetValue(dst, CopyValue(f.GetValue(src), map, 0));
				}
			}
		}
		internal static bool IsSerialized(FieldInfo f)
		{
			if (f.IsInitOnly || f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute), false)) return false;
			return f.IsPublic || f.IsDefined(typeof(SerializeField), true);
		}
		static object CopyValue(object v, Dictionary<Object, Object> map, int depth)
		{
			if (v == null) return null;
			Object o = v as Object;
			if (o != null) { Object m; return map != null && map.TryGetValue(o, out m) ? m : v; }
			// Below six levels of nesting the value is shared with the original instead of copied,
			// while Unity's serializer copies nested data down to depth 10.
			if (depth > 6) return v;
			Type t = v.GetType();
			if (t.IsArray)
			{
				Array a = (Array)v, b = Array.CreateInstance(t.GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) b.SetValue(CopyValue(a.GetValue(i), map, depth + 1), i);
				return b;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList a = (IList)v, b = (IList)Activator.CreateInstance(t);
				foreach (object e in a) b.Add(CopyValue(e, map, depth + 1));
				return b;
			}
			if (t.IsClass && t != typeof(string) && t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(t) && t.Assembly != typeof(object).Assembly)
			{
				object c = Activator.CreateInstance(t, true);
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					if (IsSerialized(f)) f.SetValue(c, CopyValue(f.GetValue(v), map, depth + 1));
				return c;
			}
			// A serialized field whose class is not [Serializable], such as a Dictionary, ends up
			// sharing the original's instance here, while Unity does not copy such a field, so the
			// clone keeps the value its own initializer gave.
			return v;
		}
		#endregion
	}

}
