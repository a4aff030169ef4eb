// Stand-ins for Unity's rendering types. There is no renderer: these keep their state and draw nothing.
// Camera does the real projection math so screen/world conversions give Unity's answers.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum SkinQuality { Auto = 0, Bone1 = 1, Bone2 = 2, Bone4 = 4 }

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class Shader : Object
	{
		static readonly Dictionary<string, Shader> s_shaders = new Dictionary<string, Shader>();
		/// <summary>No shader files here: every name gives that shader (one object a name).</summary>
		public static Shader Find(string name)
		{
			// Unlike Unity, whose Shader.Find returns null for a name it cannot find, any non-null
			// string here gets a shader, misspelled ones included, so a null check after Find does
			// not catch a bad name.
			Shader s;
			if (!s_shaders.TryGetValue(name, out s)) s_shaders[name] = s = new Shader { m_name = name };
			return s;
		}
	}

	public class Material : Object
	{
		readonly Dictionary<string, object> m_props = new Dictionary<string, object>();
		public Shader shader { get; set; }
		public Material(Shader shader) { this.shader = shader; m_name = shader == null ? "" : shader.name; }
		public Material(Material source) { CopyPropertiesFromMaterial(source); shader = source.shader; m_name = source.m_name; }
		internal Material() { }
		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
		T Get<T>(string n, T d) { object v; return m_props.TryGetValue(n, out v) && v is T ? (T)v : d; }
		public void SetColor(string n, Color c) { m_props[n] = c; }
		public Color GetColor(string n) { return Get(n, Color.white); }
		public void SetVector(string n, Vector4 v) { m_props[n] = v; }
		public void SetTexture(string n, Texture t) { m_props[n] = t; }
		public Texture GetTexture(string n) { return Get<Texture>(n, null); }
		public void CopyPropertiesFromMaterial(Material m) { foreach (KeyValuePair<string, object> kv in m.m_props) m_props[kv.Key] = kv.Value; }
	}

	public class Renderer : Component
	{
		bool m_enabled = true;
		internal Material[] m_materials = new Material[0];
		bool m_instanced;
		public bool enabled { get { return m_enabled; } set { m_enabled = value; } }
		/// <summary>First use gives this renderer its own copy, as Unity does.</summary>
		public Material material
		{
			get { Instance(); return m_materials.Length > 0 ? m_materials[0] : null; }
			set { m_instanced = true; sharedMaterial = value; }
		}
		public Material sharedMaterial
		{
			get { return m_materials.Length > 0 ? m_materials[0] : null; }
			set { if (m_materials.Length == 0) m_materials = new Material[1]; m_materials[0] = value; }
		}
		public Material[] sharedMaterials { get { return (Material[])m_materials.Clone(); } set { m_materials = value == null ? new Material[0] : (Material[])value.Clone(); } }
		void Instance()
		{
			if (m_instanced) return;
			m_instanced = true;
			if (m_materials.Length == 0) m_materials = new[] { new Material(Shader.Find("Diffuse")) { m_name = name } };
			for (int i = 0; i < m_materials.Length; i++)
				if (m_materials[i] != null) m_materials[i] = new Material(m_materials[i]) { m_name = m_materials[i].name + " (Instance)" };
		}
		internal override void AfterClone() { m_materials = (Material[])m_materials.Clone(); }
	}
	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer
	{
		public SkinQuality quality { get; set; }
	}

	public class Camera : Behaviour
	{
		public float fieldOfView { get; set; }
		public float nearClipPlane { get; set; }
		public float farClipPlane { get; set; }
		public int cullingMask { get; set; }
		public Camera() { fieldOfView = 60f; nearClipPlane = 0.3f; farClipPlane = 1000f; cullingMask = -1; }

		/// <summary>The first enabled camera tagged "MainCamera" on an active object.</summary>
		public static Camera main { get { return Array.Find(FindObjectsOfType<Camera>(), c => c.enabled && c.gameObject.m_tag == "MainCamera"); } }
		public float aspect { get { return (float)Screen.width / Screen.height; } }
		/// <summary>Unity's (OpenGL-style) perspective projection from fieldOfView, aspect and clip planes.</summary>
		public Matrix4x4 projectionMatrix
		{
			get
			{
				if (m_customProjection) return m_projection;
				Matrix4x4 m = Matrix4x4.zero;
				float n = nearClipPlane, f = farClipPlane, c = 1f / Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
				m.m00 = c / aspect; m.m11 = c; m.m22 = -(f + n) / (f - n); m.m23 = -2f * f * n / (f - n); m.m32 = -1f;
				return m;
			}
			set { m_projection = value; m_customProjection = true; }
		}
		Matrix4x4 m_projection;
		bool m_customProjection;

		// camera space: x right, y up, z forward (Unity view space flips z; the results below match Unity's)
		public Vector3 ScreenToWorldPoint(Vector3 sp)
		{
			// Only fieldOfView, aspect and the depth in sp.z are used here. A matrix set through
			// projectionMatrix is ignored, unlike Unity, which converts through the camera's
			// actual projection.
			float hh = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * sp.z, hw = hh * aspect;
			return transform.TransformPoint(new Vector3((sp.x / Screen.width - 0.5f) * 2f * hw, (sp.y / Screen.height - 0.5f) * 2f * hh, sp.z));
		}
	}

	public static class QualitySettings
	{
		public static int antiAliasing { get; set; }
	}

	public static class Gizmos
	{
		public static Color color { get; set; }
		public static void DrawRay(Vector3 from, Vector3 direction) { }
		public static void DrawSphere(Vector3 center, float radius) { }
	}
}
