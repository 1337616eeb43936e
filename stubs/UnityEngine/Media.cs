// Stand-in for Unity's audio, animation, particles, lights, meshes, materials, textures, WWW and immediate-mode GUI: plain state holders (no device or renderer is rebuilt).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public bool loop;
		public float volume = 1f;
		public bool isPlaying;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void Pause() { isPlaying = false; }
	}

	public class Animation : Behaviour
	{
		public string clip = "";
		public bool isPlaying;
		public bool Play() { isPlaying = true; return true; }
		public bool Play(string animation) { clip = animation; isPlaying = true; return true; }
		public void Stop() { isPlaying = false; }
		public bool IsPlaying(string name) { return isPlaying && clip == name; }
	}

	public class ParticleSystem : Component
	{
		public bool isPaused;
		public void Pause() { isPaused = true; }
	}

	public class Light : Behaviour
	{
		public float intensity = 1f;
		public Color color = Color.white;
	}

	public class Shader : Object
	{
		/// <summary>
		/// Always gives a new shader with the name. Unity returns null when no shader has that
		/// name.
		/// </summary>
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public enum TextureFormat { Alpha8, RGB24, RGBA32, ARGB32 }

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { }
	}

	public class Material : Object
	{
		public Shader shader;
		public Color color = Color.white;
		public Texture mainTexture;
		public Material(Shader shader) { this.shader = shader; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material sharedMaterial;
		public Material material
		{
			// Returns the shared material itself, creating a Diffuse one if none is set. Unity's
			// material getter gives the renderer its own copy of the shared material.
			get { return sharedMaterial ?? (sharedMaterial = new Material(Shader.Find("Diffuse"))); }
			set { sharedMaterial = value; }
		}
	}

	public class MeshRenderer : Renderer { }

	public class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0];
		public Vector2[] uv = new Vector2[0];
		public Vector3[] normals = new Vector3[0];
		public int[] triangles = new int[0];
		public Bounds bounds;

		public void Optimize() { }
		public void Clear() { vertices = new Vector3[0]; uv = new Vector2[0]; normals = new Vector3[0]; triangles = new int[0]; }

		public void RecalculateBounds()
		{
			bounds = new Bounds(vertices.Length > 0 ? vertices[0] : Vector3.zero, Vector3.zero);
			foreach (Vector3 v in vertices) bounds.Encapsulate(v);
		}

		public void CombineMeshes(CombineInstance[] combine)
		{
			List<Vector3> v = new List<Vector3>(), n = new List<Vector3>();
			List<Vector2> u = new List<Vector2>();
			List<int> t = new List<int>();
			foreach (CombineInstance c in combine)
			{
				t.AddRange(c.mesh.triangles.Select(i => i + v.Count));
				v.AddRange(c.mesh.vertices.Select(c.transform.MultiplyPoint3x4));
				n.AddRange(c.mesh.normals.Select(c.transform.MultiplyVector));
				u.AddRange(c.mesh.uv);
			}
			vertices = v.ToArray();
			normals = n.ToArray();
			uv = u.ToArray();
			triangles = t.ToArray();
		}
	}

	public struct CombineInstance
	{
		public Mesh mesh;
		public Matrix4x4 transform;
	}

	public class MeshFilter : Component
	{
		public Mesh sharedMesh;
		public Mesh mesh { get { return sharedMesh; } set { sharedMesh = value; } }
	}

	public sealed class WWW : IDisposable
	{
		public readonly string url;
		public WWW(string url) { this.url = url; }
		public bool isDone { get { return true; } }
		/// <summary>
		/// Never null, and isDone is always true, so every request looks finished and failed. In
		/// Unity error is null after a successful download.
		/// </summary>
		public string error { get { return "no network in the stand-in"; } }
		/// <summary>
		/// Leaves the texture unchanged; in Unity the downloaded image is loaded into it.
		/// </summary>
		public void LoadImageIntoTexture(Texture2D tex) { }
		public void Dispose() { }
	}

	public class Font : Object { }

	[Serializable]
	public class GUIStyle
	{
		public Font font;
	}

	public class GUISkin
	{
		public GUIStyle button = new GUIStyle();
	}

	public static class GUI
	{
		public static GUISkin skin = new GUISkin();
		static string sClicked;
		public static List<string> Drawn = new List<string>();
		static List<string> sDrawing = new List<string>();

		public static void Click(string label) { sClicked = label; }
		internal static void BeginFrame() { sDrawing = new List<string>(); }
		internal static void EndFrame() { Drawn = sDrawing; sClicked = null; }

		internal static bool Button(string text)
		{
			sDrawing.Add("[" + text + "]");
			bool clicked = text == sClicked;
			if (clicked) sClicked = null;
			return clicked;
		}

		internal static void Label(string text) { sDrawing.Add(text); }
	}

	public static class GUILayout
	{
		public static bool Button(string text) { return GUI.Button(text); }
		public static void Label(string text) { GUI.Label(text); }
		public static void Label(Texture image) { GUI.Label("<picture " + image.width + "x" + image.height + ">"); }
		public static void BeginVertical() { }
		public static void EndVertical() { }
	}
}
