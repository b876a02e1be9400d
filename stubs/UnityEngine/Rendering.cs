// Part of the stand-in for Unity's engine (UnityEngine): cameras, renderers, materials, textures, meshes, colliders,
// sound, animation and particles. Nothing is drawn, played or simulated: these keep what the game sets.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }
	public enum TextAlignment { Left, Center, Right }
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
	public enum FilterMode { Point, Bilinear, Trilinear }
	public enum TextureWrapMode { Repeat, Clamp }
	public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, DXT1 = 10, DXT5 = 12, RGBA4444 = 13 }

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
		public Vector3 GetPoint(float d) { return origin + direction * d; }
	}

	public struct Bounds
	{
		public Vector3 center, extents;
		public Bounds(Vector3 center, Vector3 size) { this.center = center; extents = size * 0.5f; }
		public Vector3 size { get { return extents * 2f; } set { extents = value * 0.5f; } }
		public Vector3 min { get { return center - extents; } }
		public Vector3 max { get { return center + extents; } }
		public bool Contains(Vector3 p) { Vector3 a = min, b = max; return p.x >= a.x && p.x <= b.x && p.y >= a.y && p.y <= b.y && p.z >= a.z && p.z <= b.z; }
	}

	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				Camera first = null;
				foreach (Object o in PlayerLoop.FindAll(typeof(Camera), false))
				{
					Camera c = (Camera)o;
					if (c.enabled && c.tag == "MainCamera") return c;
					if (first == null && c.enabled) first = c;
				}
				return first;
			}
		}
		public static Camera mainCamera { get { return main; } }
		public static Camera current { get { return main; } }
		public static Camera[] allCameras { get { return PlayerLoop.FindAll(typeof(Camera), false).ConvertAll(o => (Camera)o).FindAll(c => c.enabled).ToArray(); } }
		public bool orthographic { get; set; }
		public float orthographicSize { get; set; } = 5f;
		public float fieldOfView { get; set; } = 60f;
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
		public float near { get { return nearClipPlane; } set { nearClipPlane = value; } }
		public float far { get { return farClipPlane; } set { farClipPlane = value; } }
		public float depth { get; set; }
		public int cullingMask { get; set; } = -1;
		public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
		public Color backgroundColor { get; set; }
		public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
		public Rect pixelRect { get { Rect r = rect; return new Rect(r.x * Screen.width, r.y * Screen.height, r.width * Screen.width, r.height * Screen.height); } }
		public float pixelWidth { get { return pixelRect.width; } }
		public float pixelHeight { get { return pixelRect.height; } }
		public float aspect { get { return pixelRect.height == 0 ? 1f : pixelRect.width / pixelRect.height; } }
		public RenderTexture targetTexture { get; set; }

		// Orthographic mapping between world and screen (a perspective camera is treated the same).
		float UnitsPerPixel { get { return pixelRect.height == 0 ? 1f : orthographicSize * 2f / pixelRect.height; } }
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 l = transform.InverseTransformPoint(p); Rect r = pixelRect; float u = UnitsPerPixel;
			return new Vector3(r.x + r.width / 2f + l.x / u, r.y + r.height / 2f + l.y / u, l.z);
		}
		public Vector3 ScreenToWorldPoint(Vector3 s)
		{
			Rect r = pixelRect; float u = UnitsPerPixel;
			return transform.TransformPoint(new Vector3((s.x - r.x - r.width / 2f) * u, (s.y - r.y - r.height / 2f) * u, s.z));
		}
		public Vector3 WorldToViewportPoint(Vector3 p) { Vector3 s = WorldToScreenPoint(p); Rect r = pixelRect; return new Vector3((s.x - r.x) / r.width, (s.y - r.y) / r.height, s.z); }
		public Vector3 ViewportToWorldPoint(Vector3 v) { Rect r = pixelRect; return ScreenToWorldPoint(new Vector3(r.x + v.x * r.width, r.y + v.y * r.height, v.z)); }
		public void Render() { }
	}

	public class Renderer : Component
	{
		Material m_material;
		public bool enabled { get; set; } = true;
		public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }
		public Material material { get { if (m_material == null) m_material = new Material((Shader)null); return m_material; } set { m_material = value; } }
		public Material sharedMaterial { get { return material; } set { material = value; } }
		public Material[] materials { get { return new[] { material }; } set { m_material = value != null && value.Length > 0 ? value[0] : null; } }
		public Material[] sharedMaterials { get { return materials; } set { materials = value; } }
		public bool castShadows { get; set; }
		public bool receiveShadows { get; set; }
		public int sortingOrder { get; set; }
		public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
	}
	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer { }
	public class ParticleRenderer : Renderer { }
	public class LineRenderer : Renderer { }
	public class TrailRenderer : Renderer { public float time { get; set; } }

	public sealed class MeshFilter : Component
	{
		Mesh m_mesh;
		public Mesh mesh { get { if (m_mesh == null) m_mesh = new Mesh(); return m_mesh; } set { m_mesh = value; } }
		public Mesh sharedMesh { get { return m_mesh; } set { m_mesh = value; } }
	}

	public sealed class Mesh : Object
	{
		public Vector3[] vertices { get; set; } = new Vector3[0];
		public Vector3[] normals { get; set; } = new Vector3[0];
		public Vector2[] uv { get; set; } = new Vector2[0];
		public Vector2[] uv2 { get; set; } = new Vector2[0];
		public Color[] colors { get; set; } = new Color[0];
		public Color32[] colors32 { get; set; } = new Color32[0];
		public int[] triangles { get; set; } = new int[0];
		readonly List<int[]> m_subMeshes = new List<int[]>();
		public int subMeshCount { get { return Math.Max(1, m_subMeshes.Count); } set { while (m_subMeshes.Count < value) m_subMeshes.Add(new int[0]); if (m_subMeshes.Count > value) m_subMeshes.RemoveRange(value, m_subMeshes.Count - value); } }
		public void SetTriangles(int[] tris, int submesh) { subMeshCount = Math.Max(subMeshCount, submesh + 1); m_subMeshes[submesh] = tris; if (submesh == 0) triangles = tris; }
		public int[] GetTriangles(int submesh) { return submesh < m_subMeshes.Count ? m_subMeshes[submesh] : triangles; }
		public int vertexCount { get { return vertices.Length; } }
		public Bounds bounds { get; set; }
		public void Clear() { vertices = new Vector3[0]; normals = new Vector3[0]; uv = new Vector2[0]; uv2 = new Vector2[0]; colors = new Color[0]; colors32 = new Color32[0]; triangles = new int[0]; }
		public void RecalculateBounds()
		{
			if (vertices.Length == 0) { bounds = new Bounds(); return; }
			Vector3 a = vertices[0], b = vertices[0];
			foreach (Vector3 v in vertices) { a = Vector3.Min(a, v); b = Vector3.Max(b, v); }
			bounds = new Bounds((a + b) * 0.5f, b - a);
		}
		public void RecalculateNormals() { normals = new Vector3[vertices.Length]; }
		public void Optimize() { }
		public void MarkDynamic() { }
	}

	public sealed class Shader : Object
	{
		public static Shader Find(string name) { return new Shader { name = name }; }
		public static int PropertyToID(string name) { return name.GetHashCode(); }
	}

	public class Material : Object
	{
		readonly Dictionary<string, object> m_props = new Dictionary<string, object>();
		public Material(Shader shader) { this.shader = shader; }
		public Material(Material source) { shader = source.shader; m_props = new Dictionary<string, object>(source.m_props); }
		public Material(string contents) { }
		public Shader shader { get; set; }
		public int renderQueue { get; set; }
		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
		public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }
		public Vector2 mainTextureScale { get { object v; return m_props.TryGetValue("_MainTex_ST", out v) ? (Vector2)v : Vector2.one; } set { m_props["_MainTex_ST"] = value; } }
		public bool HasProperty(string name) { return m_props.ContainsKey(name); }
		public void SetColor(string name, Color c) { m_props[name] = c; }
		public Color GetColor(string name) { object v; return m_props.TryGetValue(name, out v) ? (Color)v : Color.white; }
		public void SetFloat(string name, float f) { m_props[name] = f; }
		public float GetFloat(string name) { object v; return m_props.TryGetValue(name, out v) ? (float)v : 0f; }
		public void SetTexture(string name, Texture t) { m_props[name] = t; }
		public Texture GetTexture(string name) { object v; return m_props.TryGetValue(name, out v) ? (Texture)v : null; }
		public void SetTextureOffset(string name, Vector2 o) { m_props[name + "_Offset"] = o; }
		public Vector2 GetTextureOffset(string name) { object v; return m_props.TryGetValue(name + "_Offset", out v) ? (Vector2)v : Vector2.zero; }
		public void SetVector(string name, Vector4 v) { m_props[name] = v; }
	}

	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
		public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
		public TextureWrapMode wrapMode { get; set; }
		public int anisoLevel { get; set; }
	}

	// Keeps its pixels, so what the game writes it reads back; LoadImage keeps the bytes without decoding them.
	public sealed class Texture2D : Texture
	{
		Color[] m_pixels;
		byte[] m_encoded;
		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			this.width = width; this.height = height; this.format = format;
			m_pixels = new Color[Math.Max(0, width * height)];
		}
		public TextureFormat format { get; private set; }
		public int mipmapCount { get { return 1; } }
		public Color GetPixel(int x, int y)
		{
			if (width == 0 || height == 0) return Color.clear;
			x = Mathf.Clamp(x, 0, width - 1); y = Mathf.Clamp(y, 0, height - 1);
			return m_pixels[y * width + x];
		}
		public void SetPixel(int x, int y, Color c) { if (x >= 0 && y >= 0 && x < width && y < height) m_pixels[y * width + x] = c; }
		public Color[] GetPixels() { return (Color[])m_pixels.Clone(); }
		public Color[] GetPixels(int x, int y, int w, int h)
		{
			Color[] r = new Color[w * h];
			for (int j = 0; j < h; j++) for (int i = 0; i < w; i++) r[j * w + i] = GetPixel(x + i, y + j);
			return r;
		}
		public void SetPixels(Color[] colors) { Array.Copy(colors, m_pixels, Math.Min(colors.Length, m_pixels.Length)); }
		public void SetPixels(int x, int y, int w, int h, Color[] colors) { for (int j = 0; j < h; j++) for (int i = 0; i < w; i++) SetPixel(x + i, y + j, colors[j * w + i]); }
		public Color32[] GetPixels32() { return Array.ConvertAll(m_pixels, c => (Color32)c); }
		public void SetPixels32(Color32[] colors) { SetPixels(Array.ConvertAll(colors, c => (Color)c)); }
		public IntPtr GetNativeTexturePtr() { return IntPtr.Zero; }
		public void Apply() { }
		public void Apply(bool updateMipmaps) { }
		public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { }
		public bool Resize(int w, int h) { width = w; height = h; m_pixels = new Color[w * h]; return true; }
		public bool Resize(int w, int h, TextureFormat f, bool mipmap) { format = f; return Resize(w, h); }
		public bool LoadImage(byte[] data) { m_encoded = data; return data != null && data.Length > 0; }
		public byte[] EncodeToPNG() { return m_encoded ?? new byte[0]; }
	}
	public sealed class RenderTexture : Texture
	{
		public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
	}

	public sealed class Font : Object
	{
		public Font() { }
		public Font(string name) { this.name = name; }
		public Material material { get; set; }
	}

	public sealed class TextAsset : Object
	{
		public TextAsset() { }
		internal TextAsset(byte[] bytes) { m_bytes = bytes; }
		byte[] m_bytes = new byte[0];
		public string text { get { return System.Text.Encoding.UTF8.GetString(m_bytes); } }
		public byte[] bytes { get { return m_bytes; } }
	}

	public class ScriptableObject : Object
	{
		public static ScriptableObject CreateInstance(Type type) { return (ScriptableObject)Activator.CreateInstance(type, true); }
		public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }
		public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
	}
	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;
	}
	public class SphereCollider : Collider
	{
		public Vector3 center { get; set; }
		public float radius { get; set; } = 0.5f;
	}
	public class MeshCollider : Collider { public Mesh sharedMesh { get; set; } }

	// ---- sound ----
	public sealed class AudioClip : Object
	{
		public float length { get { return 0f; } }
		public int samples { get { return 0; } }
		public bool isReadyToPlay { get { return true; } }
	}
	public sealed class AudioListener : Behaviour
	{
		public static float volume { get; set; } = 1f;
		public static bool pause { get; set; }
	}
	// Plays nothing: a clip "plays" for no time, so isPlaying is false.
	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public float pitch { get; set; } = 1f;
		public bool loop { get; set; }
		public bool mute { get; set; }
		public bool playOnAwake { get; set; } = true;
		public float time { get; set; }
		public float minDistance { get; set; } = 1f;
		public float maxDistance { get; set; } = 500f;
		public int priority { get; set; } = 128;
		public bool isPlaying { get { return false; } }
		public void Play() { }
		public void Play(ulong delay) { }
		public void PlayOneShot(AudioClip clip) { }
		public void PlayOneShot(AudioClip clip, float volumeScale) { }
		public void Stop() { }
		public void Pause() { }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { }
	}

	// ---- animation ----
	public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8, Clamp = 1 }
	public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
	public enum QueueMode { CompleteOthers = 0, PlayNow = 2 }
	public sealed class AnimationClip : Object
	{
		public float length { get { return 0f; } }
		public WrapMode wrapMode { get; set; }
	}
	public sealed class AnimationState
	{
		public string name { get; set; }
		public AnimationClip clip { get; set; }
		public bool enabled { get; set; }
		public float speed { get; set; } = 1f;
		public float time { get; set; }
		public float normalizedTime { get; set; }
		public float length { get { return clip != null ? clip.length : 0f; } }
		public float weight { get; set; }
		public WrapMode wrapMode { get; set; }
		public int layer { get; set; }
	}
	// Plays nothing: a clip ends as soon as it starts, so isPlaying is false.
	public sealed class Animation : Behaviour, IEnumerable
	{
		readonly List<AnimationState> m_states = new List<AnimationState>();
		public AnimationClip clip { get; set; }
		public bool playAutomatically { get; set; } = true;
		public WrapMode wrapMode { get; set; }
		public bool isPlaying { get { return false; } }
		public AnimationState this[string name]
		{
			get
			{
				AnimationState s = m_states.Find(x => x.name == name);
				if (s == null) { s = new AnimationState { name = name, clip = new AnimationClip { name = name } }; m_states.Add(s); }
				return s;
			}
		}
		public bool Play() { return true; }
		public bool Play(string animation) { return true; }
		public bool Play(PlayMode mode) { return true; }
		public bool Play(string animation, PlayMode mode) { return true; }
		public void CrossFade(string animation) { }
		public void CrossFade(string animation, float fadeLength) { }
		public AnimationState PlayQueued(string animation) { return this[animation]; }
		public AnimationState PlayQueued(string animation, QueueMode queue) { return this[animation]; }
		public void Stop() { }
		public void Stop(string name) { }
		public void Sample() { }
		public bool IsPlaying(string name) { return false; }
		public void AddClip(AnimationClip clip, string newName) { this[newName].clip = clip; }
		public AnimationClip GetClip(string name) { AnimationState s = m_states.Find(x => x.name == name); return s != null ? s.clip : null; }
		public int GetClipCount() { return m_states.Count; }
		public IEnumerator GetEnumerator() { return m_states.ToArray().GetEnumerator(); }
	}
	public class Animator : Behaviour
	{
		public float speed { get; set; } = 1f;
		public void Play(string stateName) { }
		public void SetTrigger(string name) { }
		public void SetBool(string name, bool value) { }
		public void SetInteger(string name, int value) { }
		public void SetFloat(string name, float value) { }
	}

	// ---- particles ----
	public sealed class ParticleSystem : Component
	{
		public bool isPlaying { get { return false; } }
		public bool isStopped { get { return true; } }
		public bool loop { get; set; }
		public bool playOnAwake { get; set; } = true;
		public float duration { get { return 0f; } }
		public float startDelay { get; set; }
		public float startSpeed { get; set; }
		public float startSize { get; set; }
		public float startLifetime { get; set; }
		public Color startColor { get; set; } = Color.white;
		public float emissionRate { get; set; }
		public bool enableEmission { get; set; } = true;
		public float playbackSpeed { get; set; } = 1f;
		public int particleCount { get { return 0; } }
		public int maxParticles { get; set; }
		public void Play() { }
		public void Play(bool withChildren) { }
		public void Stop() { }
		public void Stop(bool withChildren) { }
		public void Pause() { }
		public void Clear() { }
		public void Simulate(float t) { }
		public void Emit(int count) { }
		public bool IsAlive() { return false; }
	}
	public class ParticleEmitter : Component
	{
		public bool emit { get; set; }
		public bool enabled { get; set; } = true;
		public float minSize { get; set; }
		public float maxSize { get; set; }
		public float minEnergy { get; set; }
		public float maxEnergy { get; set; }
		public float minEmission { get; set; }
		public float maxEmission { get; set; }
		public Vector3 rndVelocity { get; set; }
		public bool useWorldSpace { get; set; }
		public int particleCount { get { return 0; } }
		public void Emit() { }
		public void Emit(int count) { }
		public void ClearParticles() { }
	}
	public sealed class ParticleAnimator : Component { public bool autodestruct { get; set; } }

	public sealed class Light : Behaviour
	{
		public Color color { get; set; } = Color.white;
		public float intensity { get; set; } = 1f;
	}
}
