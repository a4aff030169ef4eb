// Stand-ins for Unity's rendering types. There is no renderer: these keep their state and draw nothing.
// Camera does the real projection math so screen/world conversions give Unity's answers.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum SkinQuality { Auto = 0, Bone1 = 1, Bone2 = 2, Bone4 = 4 }
	public enum FilterMode { Point, Bilinear, Trilinear }
	public enum TextureWrapMode { Repeat, Clamp }
	public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, DXT1 = 10, DXT5 = 12, RGBA4444 = 13, BGRA32 = 14 }
	public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }
	public enum LightType { Spot, Directional, Point, Area }
	public enum LightShadows { None, Hard, Soft }
	public enum FogMode { Linear = 1, Exponential, ExponentialSquared }

	public class Texture : Object
	{
		internal int m_width = 1, m_height = 1;
		public virtual int width { get { return m_width; } set { m_width = value; } }
		public virtual int height { get { return m_height; } set { m_height = value; } }
		public FilterMode filterMode { get; set; }
		public TextureWrapMode wrapMode { get; set; }
		public int anisoLevel { get; set; }
		public float mipMapBias { get; set; }
	}

	public class Texture2D : Texture
	{
		Color[] m_pixels = new Color[1];
		public TextureFormat format { get; private set; }
		public Texture2D() { }
		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			m_width = Math.Max(1, width); m_height = Math.Max(1, height); this.format = format;
			m_pixels = new Color[m_width * m_height];
		}
		public Color GetPixel(int x, int y) { return m_pixels[Mathf.Clamp(y, 0, m_height - 1) * m_width + Mathf.Clamp(x, 0, m_width - 1)]; }
		public void SetPixel(int x, int y, Color c) { if (x >= 0 && y >= 0 && x < m_width && y < m_height) m_pixels[y * m_width + x] = c; }
		public Color[] GetPixels() { return (Color[])m_pixels.Clone(); }
		public void SetPixels(Color[] colors) { if (colors != null && colors.Length == m_pixels.Length) m_pixels = (Color[])colors.Clone(); }
		public void Apply() { }
		public void Apply(bool updateMipmaps) { }
		public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { }
		public bool Resize(int w, int h) { m_width = w; m_height = h; m_pixels = new Color[w * h]; return true; }
		public void ReadPixels(Rect source, int destX, int destY) { }
		public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps) { }
		public bool LoadImage(byte[] data) { return data != null && data.Length > 0; }
		public byte[] EncodeToPNG() { return new byte[0]; }
	}

	public class RenderTexture : Texture
	{
		public RenderTexture(int width, int height, int depth) { m_width = width; m_height = height; }
		public static RenderTexture active { get; set; }
	}

	public class Sprite : Object
	{
		public Rect rect { get; set; }
		public Texture2D texture { get; set; }
	}

	public class Font : Object
	{
		public Material material { get; set; }
		public Font() { }
		public Font(string name) { m_name = name; }
	}

	public class Shader : Object
	{
		static readonly Dictionary<string, Shader> s_shaders = new Dictionary<string, Shader>();
		internal static readonly Dictionary<string, object> s_globals = new Dictionary<string, object>();
		/// <summary>No shader files here: every name gives that shader (one object a name).</summary>
		public static Shader Find(string name)
		{
			Shader s;
			if (!s_shaders.TryGetValue(name, out s)) s_shaders[name] = s = new Shader { m_name = name };
			return s;
		}
		public bool isSupported { get { return true; } }
		public int maximumLOD { get; set; }
		public static int globalMaximumLOD { get; set; }
		public static int PropertyToID(string name) { return name.GetHashCode(); }
		public static void SetGlobalFloat(string name, float value) { s_globals[name] = value; }
		public static void SetGlobalColor(string name, Color value) { s_globals[name] = value; }
		public static void SetGlobalVector(string name, Vector4 value) { s_globals[name] = value; }
		public static void SetGlobalTexture(string name, Texture value) { s_globals[name] = value; }
		public static void SetGlobalMatrix(string name, Matrix4x4 value) { s_globals[name] = value; }
		public static float GetGlobalFloat(string name) { object v; return s_globals.TryGetValue(name, out v) && v is float ? (float)v : 0f; }
	}

	public class Material : Object
	{
		readonly Dictionary<string, object> m_props = new Dictionary<string, object>();
		public Shader shader { get; set; }
		public int renderQueue { get; set; }
		public string[] shaderKeywords { get; set; }
		public Material(Shader shader) { this.shader = shader; m_name = shader == null ? "" : shader.name; }
		public Material(Material source) { CopyPropertiesFromMaterial(source); shader = source.shader; m_name = source.m_name; }
		public Material(string contents) { shader = Shader.Find("Diffuse"); }
		internal Material() { }
		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
		public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }
		public Vector2 mainTextureScale { get { return GetTextureScale("_MainTex"); } set { SetTextureScale("_MainTex", value); } }
		T Get<T>(string n, T d) { object v; return m_props.TryGetValue(n, out v) && v is T ? (T)v : d; }
		public bool HasProperty(string n) { return true; }
		public void SetColor(string n, Color c) { m_props[n] = c; }
		public Color GetColor(string n) { return Get(n, Color.white); }
		public void SetFloat(string n, float f) { m_props[n] = f; }
		public float GetFloat(string n) { return Get(n, 0f); }
		public void SetInt(string n, int i) { m_props[n] = (float)i; }
		public int GetInt(string n) { return (int)Get(n, 0f); }
		public void SetVector(string n, Vector4 v) { m_props[n] = v; }
		public Vector4 GetVector(string n) { return Get(n, Vector4.zero); }
		public void SetTexture(string n, Texture t) { m_props[n] = t; }
		public Texture GetTexture(string n) { return Get<Texture>(n, null); }
		public void SetMatrix(string n, Matrix4x4 m) { m_props[n] = m; }
		public void SetTextureOffset(string n, Vector2 o) { m_props[n + "_ST.offset"] = o; }
		public Vector2 GetTextureOffset(string n) { return Get(n + "_ST.offset", Vector2.zero); }
		public void SetTextureScale(string n, Vector2 s) { m_props[n + "_ST.scale"] = s; }
		public Vector2 GetTextureScale(string n) { return Get(n + "_ST.scale", Vector2.one); }
		public void EnableKeyword(string k) { m_props["kw:" + k] = 1f; }
		public void DisableKeyword(string k) { m_props.Remove("kw:" + k); }
		public void CopyPropertiesFromMaterial(Material m) { foreach (KeyValuePair<string, object> kv in m.m_props) m_props[kv.Key] = kv.Value; }
	}

	public class Mesh : Object
	{
		public Vector3[] vertices { get; set; }
		public Vector3[] normals { get; set; }
		public Vector2[] uv { get; set; }
		public Vector2[] uv2 { get; set; }
		public Color[] colors { get; set; }
		public Color32[] colors32 { get; set; }
		public int[] triangles { get; set; }
		public Bounds bounds { get; set; }
		public int vertexCount { get { return vertices == null ? 0 : vertices.Length; } }
		public Mesh() { vertices = new Vector3[0]; triangles = new int[0]; }
		public void Clear() { vertices = new Vector3[0]; triangles = new int[0]; uv = null; colors = null; normals = null; }
		public void RecalculateBounds()
		{
			if (vertexCount == 0) { bounds = new Bounds(); return; }
			Bounds b = new Bounds(vertices[0], Vector3.zero);
			foreach (Vector3 v in vertices) b.Encapsulate(v);
			bounds = b;
		}
		public void RecalculateNormals() { }
		public void MarkDynamic() { }
		public void Optimize() { }
	}

	public class MeshFilter : Component
	{
		public Mesh mesh { get; set; }
		public Mesh sharedMesh { get { return mesh; } set { mesh = value; } }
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
			set { m_instanced = true; if (m_materials.Length == 0) m_materials = new Material[1]; m_materials[0] = value; }
		}
		public Material sharedMaterial
		{
			get { return m_materials.Length > 0 ? m_materials[0] : null; }
			set { if (m_materials.Length == 0) m_materials = new Material[1]; m_materials[0] = value; }
		}
		public Material[] materials { get { Instance(); return (Material[])m_materials.Clone(); } set { m_instanced = true; m_materials = value == null ? new Material[0] : (Material[])value.Clone(); } }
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
		public bool isVisible { get { return m_enabled && gameObject.activeInHierarchy; } }
		public bool castShadows { get; set; }
		public bool receiveShadows { get; set; }
		public int lightmapIndex { get; set; }
		public Vector4 lightmapScaleOffset { get; set; }
		public Vector4 lightmapTilingOffset { get { return lightmapScaleOffset; } set { lightmapScaleOffset = value; } }
		public int sortingOrder { get; set; }
		public int sortingLayerID { get; set; }
		public string sortingLayerName { get; set; }
		public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
		public bool useLightProbes { get; set; }
	}
	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer
	{
		public SkinQuality quality { get; set; }
		public Mesh sharedMesh { get; set; }
		public Transform[] bones { get; set; }
		public Transform rootBone { get; set; }
		public bool updateWhenOffscreen { get; set; }
	}
	public class LineRenderer : Renderer
	{
		public void SetPosition(int index, Vector3 p) { }
		public void SetVertexCount(int count) { }
		public void SetWidth(float start, float end) { }
		public void SetColors(Color start, Color end) { }
		public bool useWorldSpace { get; set; }
	}
	public class TrailRenderer : Renderer { public float time { get; set; } }

	public class Light : Behaviour
	{
		public LightType type { get; set; }
		public Color color { get; set; }
		public float intensity { get; set; }
		public float range { get; set; }
		public float spotAngle { get; set; }
		public LightShadows shadows { get; set; }
		public float shadowStrength { get; set; }
		public int cullingMask { get; set; }
		public Light() { color = Color.white; intensity = 1f; range = 10f; spotAngle = 30f; cullingMask = -1; type = LightType.Point; }
	}

	public struct LightmapData
	{
		public Texture2D lightmapFar { get; set; }
		public Texture2D lightmapNear { get; set; }
	}
	public static class LightmapSettings { public static LightmapData[] lightmaps { get; set; } }
	public static class RenderSettings
	{
		public static bool fog { get; set; }
		public static Color fogColor { get; set; }
		public static float fogDensity { get; set; }
		public static float fogStartDistance { get; set; }
		public static float fogEndDistance { get; set; }
		public static FogMode fogMode { get; set; }
		public static Color ambientLight { get; set; }
		public static Material skybox { get; set; }
	}

	public class Camera : Behaviour
	{
		public float fieldOfView { get; set; }
		public float nearClipPlane { get; set; }
		public float farClipPlane { get; set; }
		public bool orthographic { get; set; }
		public float orthographicSize { get; set; }
		public float depth { get; set; }
		public int cullingMask { get; set; }
		public CameraClearFlags clearFlags { get; set; }
		public Color backgroundColor { get; set; }
		public Rect rect { get; set; }
		public RenderTexture targetTexture { get; set; }
		public bool useOcclusionCulling { get; set; }
		public bool hdr { get; set; }
		public Camera() { fieldOfView = 60f; nearClipPlane = 0.3f; farClipPlane = 1000f; orthographicSize = 5f; cullingMask = -1; rect = new Rect(0, 0, 1, 1); clearFlags = CameraClearFlags.Skybox; }

		/// <summary>The first enabled camera tagged "MainCamera" on an active object.</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.SceneObjects())
					if (go.m_tag == "MainCamera" && go.activeInHierarchy)
						foreach (Component c in go.m_components) if (c is Camera && ((Camera)c).enabled && !c.m_destroyed) return (Camera)c;
				return null;
			}
		}
		public static Camera current { get { return main; } }
		public static Camera[] allCameras { get { return FindObjectsOfType<Camera>(); } }
		public Rect pixelRect { get { Rect r = rect; return new Rect(r.x * Screen.width, r.y * Screen.height, r.width * Screen.width, r.height * Screen.height); } }
		public int pixelWidth { get { return (int)pixelRect.width; } }
		public int pixelHeight { get { return (int)pixelRect.height; } }
		public float aspect { get { Rect r = pixelRect; return r.height == 0 ? 1f : r.width / r.height; } set { } }
		/// <summary>Unity's (OpenGL-style) projection from fieldOfView/orthographicSize, aspect and clip planes.</summary>
		public Matrix4x4 projectionMatrix
		{
			get
			{
				if (m_customProjection) return m_projection;
				Matrix4x4 m = Matrix4x4.zero;
				float n = nearClipPlane, f = farClipPlane;
				if (orthographic)
				{
					float h = orthographicSize, w = h * aspect;
					m.m00 = 1f / w; m.m11 = 1f / h; m.m22 = -2f / (f - n); m.m23 = -(f + n) / (f - n); m.m33 = 1f;
				}
				else
				{
					float c = 1f / Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
					m.m00 = c / aspect; m.m11 = c; m.m22 = -(f + n) / (f - n); m.m23 = -2f * f * n / (f - n); m.m32 = -1f;
				}
				return m;
			}
			set { m_projection = value; m_customProjection = true; }
		}
		Matrix4x4 m_projection;
		bool m_customProjection;
		public void ResetProjectionMatrix() { m_customProjection = false; }
		public void Render() { }
		public void ResetAspect() { }

		// camera space: x right, y up, z forward (Unity view space flips z; the results below match Unity's)
		Vector3 ToView(Vector3 world) { return transform.InverseTransformPoint(world); }
		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			Vector3 v = ToView(p);
			float hh = orthographic ? orthographicSize : Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * v.z;
			float hw = hh * aspect;
			return new Vector3(hw == 0 ? 0.5f : 0.5f + v.x / (2f * hw), hh == 0 ? 0.5f : 0.5f + v.y / (2f * hh), v.z);
		}
		public Vector3 ViewportToWorldPoint(Vector3 vp)
		{
			float z = vp.z;
			float hh = orthographic ? orthographicSize : Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * z;
			float hw = hh * aspect;
			return transform.TransformPoint(new Vector3((vp.x - 0.5f) * 2f * hw, (vp.y - 0.5f) * 2f * hh, z));
		}
		public Vector3 ViewportToScreenPoint(Vector3 vp) { Rect r = pixelRect; return new Vector3(r.x + vp.x * r.width, r.y + vp.y * r.height, vp.z); }
		public Vector3 ScreenToViewportPoint(Vector3 sp) { Rect r = pixelRect; return new Vector3(r.width == 0 ? 0 : (sp.x - r.x) / r.width, r.height == 0 ? 0 : (sp.y - r.y) / r.height, sp.z); }
		public Vector3 WorldToScreenPoint(Vector3 p) { return ViewportToScreenPoint(WorldToViewportPoint(p)); }
		public Vector3 ScreenToWorldPoint(Vector3 sp) { return ViewportToWorldPoint(ScreenToViewportPoint(sp)); }
		public Ray ViewportPointToRay(Vector3 vp)
		{
			if (orthographic)
			{
				Vector3 o = ViewportToWorldPoint(new Vector3(vp.x, vp.y, nearClipPlane));
				return new Ray(o, transform.forward);
			}
			Vector3 far = ViewportToWorldPoint(new Vector3(vp.x, vp.y, 1f));
			return new Ray(transform.position, far - transform.position);
		}
		public Ray ScreenPointToRay(Vector3 sp) { return ViewportPointToRay(ScreenToViewportPoint(sp)); }
	}

	public static class QualitySettings
	{
		static int s_level = 3;
		public static string[] names { get { return new[] { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic" }; } }
		public static int antiAliasing { get; set; }
		public static int vSyncCount { get; set; }
		public static int masterTextureLimit { get; set; }
		public static int pixelLightCount { get; set; }
		public static float shadowDistance { get; set; }
		public static float lodBias { get; set; }
		public static int maximumLODLevel { get; set; }
		public static int GetQualityLevel() { return s_level; }
		public static void SetQualityLevel(int index) { s_level = index; }
		public static void SetQualityLevel(int index, bool applyExpensiveChanges) { s_level = index; }
	}

	public static class Gizmos
	{
		public static Color color { get; set; }
		public static Matrix4x4 matrix { get; set; }
		public static void DrawRay(Vector3 from, Vector3 direction) { }
		public static void DrawRay(Ray r) { }
		public static void DrawLine(Vector3 from, Vector3 to) { }
		public static void DrawSphere(Vector3 center, float radius) { }
		public static void DrawWireSphere(Vector3 center, float radius) { }
		public static void DrawCube(Vector3 center, Vector3 size) { }
		public static void DrawWireCube(Vector3 center, Vector3 size) { }
		public static void DrawIcon(Vector3 center, string name) { }
	}
}
