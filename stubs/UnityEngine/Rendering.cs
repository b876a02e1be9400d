// Part of the stand-in for Unity's engine (UnityEngine): cameras, renderers, materials, textures, meshes, colliders,
// sound, animation and particles. Nothing is drawn, played or simulated: these keep what the game sets.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }
	public enum TextAlignment { Left, Center, Right }
	public enum FilterMode { Point, Bilinear, Trilinear }
	public enum TextureWrapMode { Repeat, Clamp }
	public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, DXT1 = 10, DXT5 = 12, RGBA4444 = 13 }

	public struct Ray
	{
		public Vector3 origin, direction;
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// Unlike Unity, which returns null when no enabled camera is tagged "MainCamera", this
		/// stub falls back to the first enabled camera of any tag.
		/// </summary>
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
		public bool orthographic { get; set; }
		public float orthographicSize { get; set; } = 5f;
		public float nearClipPlane { get; set; } = 0.3f;
		public float near { get { return nearClipPlane; } set { nearClipPlane = value; } }
		public float depth { get; set; }
		public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
		public Color backgroundColor { get; set; }

		// Orthographic mapping between the world and a full-screen view (a perspective camera is treated the same).
		float UnitsPerPixel { get { return Screen.height == 0 ? 1f : orthographicSize * 2f / Screen.height; } }
		public Vector3 ScreenToWorldPoint(Vector3 s)
		{
			float u = UnitsPerPixel;
			return transform.TransformPoint(new Vector3((s.x - Screen.width / 2f) * u, (s.y - Screen.height / 2f) * u, s.z));
		}
		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			Vector3 p = transform.InverseTransformPoint(w);
			float u = UnitsPerPixel;
			return new Vector3(p.x / u + Screen.width / 2f, p.y / u + Screen.height / 2f, p.z);
		}
	}

	public class Renderer : Component
	{
		Material m_material;
		Material[] m_materials;
		public bool enabled { get; set; } = true;
		/// <summary>
		/// The same Material object is returned on every get, whereas Unity's renderer.material
		/// hands back an instanced copy of the shared material the first time it is read.
		/// </summary>
		public Material material { get { if (m_material == null) m_material = new Material((Shader)null); return m_material; } set { m_material = value; if (m_materials != null && m_materials.Length > 0) m_materials[0] = value; } }
		// One material a sub-mesh: kept as set, so materials[i] is the i-th sub-mesh's material.
		public Material[] materials { get { return m_materials != null && m_materials.Length > 0 ? (Material[])m_materials.Clone() : new[] { material }; } set { m_materials = value; m_material = value != null && value.Length > 0 ? value[0] : null; } }
		public bool castShadows { get; set; }
		public bool receiveShadows { get; set; }
	}
	public class MeshRenderer : Renderer { }

	public sealed class MeshFilter : Component
	{
		Mesh m_mesh;
		public Mesh mesh { get { if (m_mesh == null) m_mesh = new Mesh(); return m_mesh; } set { m_mesh = value; } }
	}

	public sealed class Mesh : Object
	{
		readonly List<int[]> m_subMeshes = new List<int[]> { new int[0] };
		public Vector3[] vertices { get; set; } = new Vector3[0];
		public Vector2[] uv { get; set; } = new Vector2[0];
		public Color32[] colors32 { get; set; } = new Color32[0];
		public int subMeshCount
		{
			get { return m_subMeshes.Count; }
			set
			{
				while (m_subMeshes.Count < value) m_subMeshes.Add(new int[0]);
				if (value > 0 && m_subMeshes.Count > value) m_subMeshes.RemoveRange(value, m_subMeshes.Count - value);
			}
		}
		public void SetTriangles(int[] triangles, int submesh) { m_subMeshes[submesh] = triangles; }
	}

	public sealed class Shader : Object
	{
		/// <summary>
		/// A new shader is made for any name, so this stub never returns null; Unity returns null
		/// when no shader of that name exists.
		/// </summary>
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	public class Material : Object
	{
		readonly Dictionary<string, object> m_props = new Dictionary<string, object>();
		public Material(Shader shader) { this.shader = shader; }
		public Shader shader { get; set; }
		public Color color { get { return Get("_Color", Color.white); } set { SetColor("_Color", value); } }
		public Texture mainTexture { get { return Get<Texture>("_MainTex", null); } set { m_props["_MainTex"] = value; } }
		public Vector2 mainTextureOffset { get { return Get("_MainTex_Offset", Vector2.zero); } set { m_props["_MainTex_Offset"] = value; } }
		public Vector2 mainTextureScale { get { return Get("_MainTex_Scale", Vector2.one); } set { m_props["_MainTex_Scale"] = value; } }
		public void SetColor(string name, Color c) { m_props[name] = c; }
		public void SetFloat(string name, float f) { m_props[name] = f; }
		T Get<T>(string name, T otherwise) { object v; return m_props.TryGetValue(name, out v) ? (T)v : otherwise; }
	}

	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
		public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
		public TextureWrapMode wrapMode { get; set; }
	}

	public sealed class Texture2D : Texture
	{
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) { this.width = width; this.height = height; }
		/// <summary>
		/// Always IntPtr.Zero here, because no texture reaches a graphics device; Unity returns the
		/// graphics API's native handle for the texture.
		/// </summary>
		public IntPtr GetNativeTexturePtr() { return IntPtr.Zero; }
	}

	public sealed class TextAsset : Object
	{
		readonly byte[] m_bytes;
		internal TextAsset(byte[] bytes) { m_bytes = bytes; }
		public string text { get { return System.Text.Encoding.UTF8.GetString(m_bytes); } }
	}

	public class ScriptableObject : Object { }

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }
	}
	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;
	}

	// ---- sound: nothing is played, so a source is never playing ----
	public sealed class AudioClip : Object { }
	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public float pitch { get; set; } = 1f;
		public bool loop { get; set; }
		public bool playOnAwake { get; set; } = true;
		public float time { get; set; }
		public float minDistance { get; set; } = 1f;
		public float maxDistance { get; set; } = 500f;
		public int priority { get; set; } = 128;
		public bool isPlaying { get { return false; } }
		public void Play() { }
	}

	// ---- animation: there are no clips, so an Animation has no states ----
	public sealed class AnimationState
	{
		public float speed { get; set; } = 1f;
	}
	public sealed class Animation : Behaviour, IEnumerable
	{
		public bool Play(string animation) { return false; }
		public IEnumerator GetEnumerator() { return new AnimationState[0].GetEnumerator(); }
	}

	// ---- particles: nothing is emitted ----
	public sealed class ParticleSystem : Component
	{
		public bool playOnAwake { get; set; } = true;
		public void Play(bool withChildren) { }
	}
	public class ParticleEmitter : Component
	{
		public bool emit { get; set; }
		public float minSize { get; set; }
		public float maxSize { get; set; }
		public float minEmission { get; set; }
		public float maxEmission { get; set; }
		public Vector3 rndVelocity { get; set; }
		public bool useWorldSpace { get; set; }
	}
}
