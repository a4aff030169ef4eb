// Stand-in for UnityEngine.Resources and TextAsset. Reads Assets/Resources/<path> plus an extension:
//   .prefab  text layout, one object a line, two spaces of indent a level: "Name" or "Name: Component, Component";
//            a leading '-' marks an object that starts inactive; '#' starts a comment. Components are class names
//            (full or short) looked up in the loaded assemblies, game or stand-in; a renderer may name its material,
//            "SkinnedMeshRenderer(skater_mat)" (a blank one, shared by the copies), a box collider its size,
//            "BoxCollider(2 4 2)". Gives a template GameObject.
//   .asset   JSON of a ScriptableObject's serialized fields (optional "$type": class name; else the requested type).
//   .txt/.json/.xml/.bytes/.csv  a TextAsset.
// Art (Texture, AudioClip, Material, Font, ...) is not shipped: asking for it by type gives a blank placeholder
// named after the file. A missing prefab gives null.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		internal byte[] m_bytes = new byte[0];
		public TextAsset() { }
		public string text { get { return Encoding.UTF8.GetString(m_bytes); } }
		public override string ToString() { return text; }
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> s_cache = new Dictionary<string, Object>();
		static string s_root;
		static readonly string[] s_textExt = { ".txt", ".json", ".xml", ".bytes", ".csv", ".html", ".htm", ".yaml" };

		/// <summary>Assets/Resources, found by walking up from the current folder and from the program's folder.</summary>
		internal static string Root
		{
			get
			{
				if (s_root != null) return s_root;
				foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
					for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
					{
						string p = Path.Combine(d.FullName, "Assets", "Resources");
						if (Directory.Exists(p)) return s_root = p;
					}
				return null;
			}
		}
		static string FilePath(string path, string ext)
		{
			if (Root == null) return null;
			string p = Path.Combine(Root, path.Replace('\\', '/') + ext);
			return File.Exists(p) ? p : null;
		}

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
		public static Object Load(string path, Type systemTypeInstance)
		{
			if (string.IsNullOrEmpty(path)) return null;
			Type type = systemTypeInstance ?? typeof(Object);
			string key = path + "|" + type.FullName;
			Object o;
			if (s_cache.TryGetValue(key, out o) && o) return o;
			o = LoadUncached(path, type);
			if (o != null) s_cache[key] = o;
			return o;
		}
		public static AsyncOperation UnloadUnusedAssets()
		{
			// Unlike Unity, where this starts an unload that finishes on later frames, the work
			// here is done at once and the returned operation is already done. The work is only
			// dropping cache entries whose object tests false; nothing else is freed.
			List<string> dead = new List<string>();
			foreach (KeyValuePair<string, Object> kv in s_cache) if (!kv.Value) dead.Add(kv.Key);
			foreach (string k in dead) s_cache.Remove(k);
			return new AsyncOperation { m_isDone = true };
		}

		static Object LoadUncached(string path, Type type)
		{
			string name = path.Substring(path.LastIndexOf('/') + 1);
			string file;
			if (type.IsAssignableFrom(typeof(GameObject)) || typeof(Component).IsAssignableFrom(type))
			{
				if ((file = FilePath(path, ".prefab")) != null)
				{
					GameObject go = ParsePrefab(path, File.ReadAllLines(file));
					if (go == null) return null;
					return type.IsInstanceOfType(go) ? go : go.GetComponent(type);
				}
			}
			if (type.IsAssignableFrom(typeof(ScriptableObject)) || typeof(ScriptableObject).IsAssignableFrom(type))
			{
				if ((file = FilePath(path, ".asset")) != null)
				{
					ScriptableObject so = ReadAsset(file, type);
					if (so != null) so.m_name = name;
					return so;
				}
			}
			if (type.IsAssignableFrom(typeof(TextAsset)))
			{
				foreach (string ext in s_textExt)
					if ((file = FilePath(path, ext)) != null)
						return new TextAsset { m_bytes = File.ReadAllBytes(file), m_name = name };
			}
			if (type != typeof(Object) && typeof(Object).IsAssignableFrom(type) && !type.IsAbstract && type != typeof(GameObject)
				&& !typeof(Component).IsAssignableFrom(type) && !typeof(ScriptableObject).IsAssignableFrom(type) && type != typeof(TextAsset))
			{
				Object art = (Object)Activator.CreateInstance(type, true);
				art.m_name = name;
				return art;
			}
			return null;
		}

		#region Prefab layout
		internal static GameObject ParsePrefab(string path, string[] lines)
		{
			List<GameObject> stack = new List<GameObject>();
			GameObject root = null;
			Engine.s_buildingAsset++;
			try
			{
				for (int n = 0; n < lines.Length; n++)
				{
					string line = lines[n];
					int hash = line.IndexOf('#');
					if (hash >= 0) line = line.Substring(0, hash);
					if (line.Trim().Length == 0) continue;
					int spaces = line.Length - line.TrimStart(' ').Length;
					int level = spaces / 2;
					string content = line.Trim();
					bool inactive = content.StartsWith("-");
					if (inactive) content = content.Substring(1).Trim();
					string objName = content, comps = null;
					int colon = content.IndexOf(':');
					if (colon >= 0) { objName = content.Substring(0, colon).Trim(); comps = content.Substring(colon + 1); }
					if (level > stack.Count || (level == 0 && root != null))
					{
						Debug.LogError("Prefab " + path + " line " + (n + 1) + ": bad indent");
						continue;
					}
					GameObject go = new GameObject(objName);
					go.m_activeSelf = !inactive;
					if (level == 0) root = go;
					else
					{
						Transform p = stack[level - 1].m_transform;
						go.m_transform.m_parent = p;
						p.m_children.Add(go.m_transform);
					}
					stack.RemoveRange(level, stack.Count - level);
					stack.Add(go);
					if (comps == null) continue;
					foreach (string c in comps.Split(','))
					{
						string cn = c.Trim(), mat = null;
						if (cn.Length == 0) continue;
						int par = cn.IndexOf('(');
						if (par > 0 && cn.EndsWith(")")) { mat = cn.Substring(par + 1, cn.Length - par - 2).Trim(); cn = cn.Substring(0, par).Trim(); }
						Type t = Engine.FindType(cn, typeof(Component));
						if (t == null) Debug.LogError("Prefab " + path + " line " + (n + 1) + ": no component class '" + cn + "'");
						else if (t != typeof(Transform))
						{
							Component added = go.AddComponent(t);
							Renderer r = added as Renderer;
							BoxCollider box = added as BoxCollider;
							if (r != null && mat != null) r.sharedMaterial = new Material(Shader.Find("Diffuse")) { m_name = mat };
							if (box != null && mat != null) box.size = ParseSize(mat);
						}
					}
				}
			}
			finally { Engine.s_buildingAsset--; }
			return root;
		}
		/// <summary>"x y z" as a Vector3.</summary>
		static Vector3 ParseSize(string text)
		{
			string[] v = text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			return new Vector3(float.Parse(v[0], CultureInfo.InvariantCulture), float.Parse(v[1], CultureInfo.InvariantCulture), float.Parse(v[2], CultureInfo.InvariantCulture));
		}
		#endregion

		#region Asset JSON
		static ScriptableObject ReadAsset(string file, Type requested)
		{
			using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file), new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true }))
			{
				JsonElement rootEl = doc.RootElement;
				Type t = requested;
				JsonElement te;
				if (rootEl.TryGetProperty("$type", out te)) t = Engine.FindType(te.GetString(), typeof(ScriptableObject));
				if (t == null || t.IsAbstract || !typeof(ScriptableObject).IsAssignableFrom(t) || !requested.IsAssignableFrom(t))
				{
					Debug.LogError("Asset " + file + ": no ScriptableObject class for it");
					return null;
				}
				ScriptableObject so = (ScriptableObject)Activator.CreateInstance(t, true);
				Fill(so, rootEl);
				Engine.Message(so, "Awake");
				Engine.Message(so, "OnEnable");
				return so;
			}
		}
		static void Fill(object target, JsonElement obj)
		{
			for (Type t = target.GetType(); t != null && t != typeof(ScriptableObject) && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					JsonElement v;
					if (Object.IsSerialized(f) && obj.TryGetProperty(f.Name, out v)) f.SetValue(target, Convert(v, f.FieldType));
				}
		}
		static object Convert(JsonElement v, Type t)
		{
			if (v.ValueKind == JsonValueKind.Null) return t.IsValueType ? Activator.CreateInstance(t) : null;
			if (t == typeof(string)) return v.ValueKind == JsonValueKind.String ? v.GetString() : v.GetRawText();
			if (t == typeof(bool)) return v.ValueKind == JsonValueKind.True || (v.ValueKind == JsonValueKind.Number && v.GetDouble() != 0);
			if (t.IsEnum) return v.ValueKind == JsonValueKind.String ? Enum.Parse(t, v.GetString(), true) : Enum.ToObject(t, v.GetInt64());
			if (t.IsPrimitive || t == typeof(decimal)) return System.Convert.ChangeType(v.ValueKind == JsonValueKind.String ? (object)v.GetString() : v.GetDouble(), t, System.Globalization.CultureInfo.InvariantCulture);
			if (typeof(Object).IsAssignableFrom(t)) return v.ValueKind == JsonValueKind.String ? Load(v.GetString(), t) : null;
			if (t.IsArray)
			{
				Type et = t.GetElementType();
				Array a = Array.CreateInstance(et, v.GetArrayLength());
				int i = 0;
				foreach (JsonElement e in v.EnumerateArray()) a.SetValue(Convert(e, et), i++);
				return a;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList l = (IList)Activator.CreateInstance(t);
				foreach (JsonElement e in v.EnumerateArray()) l.Add(Convert(e, t.GetGenericArguments()[0]));
				return l;
			}
			// Nested plain classes and structs get every instance field, private ones included,
			// and only [NonSerialized] fields are skipped. Unity, by contrast, serializes only
			// public fields and fields marked [SerializeField], and only in types marked
			// [Serializable]. Top-level asset fields go through Object.IsSerialized instead.
			object o = Activator.CreateInstance(t, true);
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			{
				JsonElement fv;
				if (!f.IsDefined(typeof(NonSerializedAttribute), false) && v.ValueKind == JsonValueKind.Object && v.TryGetProperty(f.Name, out fv)) f.SetValue(o, Convert(fv, f.FieldType));
			}
			return o;
		}
		#endregion

		internal static void Reset() { s_cache.Clear(); }
	}
}
