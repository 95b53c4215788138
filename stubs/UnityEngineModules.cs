// Stand-in for the UnityEngine services and components: Time, Input, Screen, Application, PlayerPrefs, Resources, Debug, Animator, Camera, Graphics.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
	public static partial class Time
	{
		internal static double s_time, s_real;
		public static float time { get { return (float)s_time; } }
		public static float realtimeSinceStartup { get { return (float)s_real; } }
		public static float deltaTime { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		public static float timeScale { get; set; } = 1;
		public static int frameCount { get; private set; }
		internal static void Advance(float dt)
		{
			unscaledDeltaTime = dt;
			deltaTime = dt * timeScale;
			s_time += deltaTime;
			s_real += dt;
			frameCount++;
		}
		internal static void Reset() { s_time = s_real = 0; deltaTime = unscaledDeltaTime = 0; timeScale = 1; frameCount = 0; }
	}

	public enum TouchPhase { Began, Moved, Ended }
	public partial struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static partial class Input
	{
		static bool[] s_held = new bool[3], s_down = new bool[3], s_up = new bool[3], s_next_down = new bool[3], s_next_up = new bool[3];
		public static Vector3 mousePosition { get; private set; }
		/// <summary>
		/// touchCount is fixed at 0 and GetTouch always throws, whereas Unity reports the device's
		/// real touches.
		/// </summary>
		public static int touchCount { get { return 0; } }
		public static Touch GetTouch(int index) { throw new ArgumentOutOfRangeException(nameof(index)); }
		public static bool GetMouseButton(int button) { return s_held[button]; }
		public static bool GetMouseButtonDown(int button) { return s_down[button]; }
		public static bool GetMouseButtonUp(int button) { return s_up[button]; }
		public static void SetMousePosition(Vector3 position) { mousePosition = position; }
		public static void SetMouseButton(int button, bool pressed)
		{
			if (s_held[button] != pressed) (pressed ? s_next_down : s_next_up)[button] = true;
			s_held[button] = pressed;
		}
		internal static void BeginFrame() { for (int i = 0; i < 3; i++) { s_down[i] = s_next_down[i]; s_up[i] = s_next_up[i]; s_next_down[i] = s_next_up[i] = false; } }
		internal static void EndFrame() { Array.Clear(s_down); Array.Clear(s_up); }
		internal static void Reset() { EndFrame(); Array.Clear(s_held); Array.Clear(s_next_down); Array.Clear(s_next_up); mousePosition = Vector3.zero; }
	}

	public static partial class Screen
	{
		/// <summary>
		/// Unity's Screen.width and height are read-only and report the actual display; here they
		/// can be set and start at 960 by 640.
		/// </summary>
		public static int width { get; set; } = 960;
		public static int height { get; set; } = 640;
	}

	public enum RuntimePlatform { IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }

	public static partial class Application
	{
		public static string dataPath { get; set; }
		public static string streamingAssetsPath { get; set; }
		public static string persistentDataPath { get; set; }
		public static bool isPlaying { get; set; } = true;
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
		public static int targetFrameRate { get; set; } = -1;
	}

	public static partial class QualitySettings
	{
		public static int antiAliasing { get; set; }
	}

	public static partial class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}

	public partial class WWW
	{
		public static string UnEscapeURL(string s) { return Uri.UnescapeDataString(s.Replace('+', ' ')); }
	}

	// Kept as JSON in persistentDataPath/PlayerPrefs.json, written on each Set.
	public static partial class PlayerPrefs
	{
		static Dictionary<string, string> s_values;
		static string s_file;
		static Dictionary<string, string> Values()
		{
			string file = Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
			if (file != s_file)
			{
				s_file = file;
				s_values = File.Exists(file) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file)) : new Dictionary<string, string>();
			}
			return s_values;
		}
		static void Set(string key, string value) { Values()[key] = value; File.WriteAllText(s_file, JsonSerializer.Serialize(s_values)); }
		public static string GetString(string key, string defaultValue = "") { return Values().TryGetValue(key, out string v) ? v : defaultValue; }
		public static int GetInt(string key, int defaultValue = 0) { return int.TryParse(GetString(key, null), out int v) ? v : defaultValue; }
		public static void SetString(string key, string value) { Set(key, value); }
		public static void SetInt(string key, int value) { Set(key, value.ToString()); }
	}

	public partial class TextAsset : Object
	{
		public byte[] bytes { get; private set; }
		public TextAsset(byte[] bytes) { this.bytes = bytes; }
	}

	public static partial class Resources
	{
		internal static Dictionary<string, Object> s_cache = new Dictionary<string, Object>();
		static Type[] s_types;

		public static T Load<T>(string path) where T : Object { return Load(path) as T; }
		public static Object Load(string path)
		{
			if (s_cache.TryGetValue(path, out Object o)) return o;
			string root = Path.Combine(Application.dataPath, "Resources", path);
			string text = new[] { ".txt", ".json", ".bytes" }.Select(e => root + e).FirstOrDefault(File.Exists);
			if (text != null) o = new TextAsset(File.ReadAllBytes(text)) { name = Path.GetFileName(path) };
			else if (File.Exists(root + ".prefab.json")) o = Build(JsonDocument.Parse(File.ReadAllText(root + ".prefab.json")).RootElement, null);
			return s_cache[path] = o;
		}

		// A placeholder prefab: an inactive-in-scene tree of named objects with blank components.
		static GameObject Build(JsonElement e, Transform parent)
		{
			GameObject go = new GameObject(e.GetProperty("name").GetString(), false);
			if (parent != null) go.transform.SetParent(parent, false);
			s_types = s_types ?? AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch { return new Type[0]; } }).Where(t => typeof(Component).IsAssignableFrom(t)).ToArray();
			foreach (JsonElement c in e.GetProperty("components").EnumerateArray())
				go.AddComponent(s_types.First(t => t.Name == c.GetString()));
			foreach (JsonElement c in e.GetProperty("children").EnumerateArray()) Build(c, go.transform);
			return go;
		}
	}

	public enum AnimatorUpdateMode { Normal, UnscaledTime }
	public enum AnimatorCullingMode { AlwaysAnimate }

	public partial class AnimatorControllerParameter
	{
		public string name;
	}

	public partial struct AnimatorStateInfo
	{
		internal string m_name;
		public float normalizedTime;
		public int fullPathHash { get { return Animator.StringToHash("Base Layer." + m_name); } }
		public bool IsName(string name) { return name == m_name || name == "Base Layer." + m_name; }
	}

	// One layer; the current state's normalizedTime runs on by speed over clipLength seconds.
	public partial class Animator : Behaviour
	{
		AnimatorStateInfo m_state;
		public float speed = 1;
		public float clipLength = 1;
		public AnimatorUpdateMode updateMode;
		public AnimatorCullingMode cullingMode;
		public AnimatorControllerParameter[] parameters = new AnimatorControllerParameter[0];

		public static int StringToHash(string name)
		{
			uint c = 0xFFFFFFFF;
			foreach (byte b in Encoding.UTF8.GetBytes(name))
			{
				c ^= b;
				for (int k = 0; k < 8; k++) c = (c >> 1) ^ (0xEDB88320 & (uint)-(int)(c & 1));
			}
			return (int)~c;
		}
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return m_state; }
		public string CurrentStateName { get { return m_state.m_name; } }
		public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity)
		{
			if (stateName.StartsWith("Base Layer.")) stateName = stateName.Substring(11);
			if (stateName != m_state.m_name) m_state.normalizedTime = 0;
			m_state.m_name = stateName;
			if (!float.IsNegativeInfinity(normalizedTime)) m_state.normalizedTime = normalizedTime;
		}
		internal void Advance()
		{
			if (m_state.m_name != null) m_state.normalizedTime += (updateMode == AnimatorUpdateMode.UnscaledTime ? Time.unscaledDeltaTime : Time.deltaTime) * speed / clipLength;
		}
	}

	[Flags] public enum DepthTextureMode { None = 0, Depth = 1, DepthNormals = 2 }

	public partial class Camera : Behaviour
	{
		float m_aspect = -1;
		public float orthographicSize = 5;
		public int cullingMask = -1;
		public float depth;
		public DepthTextureMode depthTextureMode;
		public Color backgroundColor = new Color(0.19f, 0.3f, 0.47f, 0);
		public RenderTexture targetTexture;

		public int pixelWidth { get { return targetTexture ? targetTexture.width : Screen.width; } }
		public int pixelHeight { get { return targetTexture ? targetTexture.height : Screen.height; } }
		public float aspect { get { return m_aspect > 0 ? m_aspect : (float)pixelWidth / pixelHeight; } set { m_aspect = value; } }

		// Orthographic projection: the view is 2*orthographicSize high, centred on the camera.
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 v = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			return new Vector3((v.x / (orthographicSize * aspect) + 1) * 0.5f * pixelWidth, (v.y / orthographicSize + 1) * 0.5f * pixelHeight, v.z);
		}
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 v = new Vector3((p.x / pixelWidth * 2 - 1) * orthographicSize * aspect, (p.y / pixelHeight * 2 - 1) * orthographicSize, p.z);
			return transform.position + transform.rotation * v;
		}

		// Clears to the background colour, then hands the image through each OnRenderImage on this object.
		public void Render()
		{
			RenderTexture image = new RenderTexture(pixelWidth, pixelHeight, 0);
			Array.Fill(image.pixels, backgroundColor);
			foreach (MonoBehaviour b in GetComponents<MonoBehaviour>().Where(b => b.enabled))
			{
				RenderTexture dst = new RenderTexture(image.width, image.height, 0);
				if (EngineLoop.Send(b, "OnRenderImage", image, dst)) image = dst;
			}
			if (targetTexture) Graphics.Blit(image, targetTexture);
		}
	}

	public partial class Shader : Object
	{
		/// <summary>
		/// Any name gives a new Shader here, whereas Unity's Shader.Find returns null for a shader
		/// it can't find.
		/// </summary>
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	// Holds named values; as a blit pass it tints by its "_Color".
	public partial class Material : Object
	{
		Dictionary<string, object> m_values = new Dictionary<string, object>();
		/// <summary>
		/// The shader argument is ignored, unlike Unity, where it decides how the material renders.
		/// </summary>
		public Material(Shader shader) { }
		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public void SetColor(string name, Color value) { m_values[name] = value; }
		public Color GetColor(string name) { return m_values.TryGetValue(name, out object v) ? (Color)v : Color.white; }
		public void SetFloat(string name, float value) { m_values[name] = value; }
		public float GetFloat(string name) { return m_values.TryGetValue(name, out object v) ? (float)v : 0; }
	}

	public partial class Texture : Object
	{
		public int width, height;
	}

	public partial class RenderTexture : Texture
	{
		public Color[] pixels;
		public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; pixels = new Color[width * height]; }
	}

	public static partial class Graphics
	{
		public static void Blit(Texture source, RenderTexture dest) { Blit(source, dest, null); }
		public static void Blit(Texture source, RenderTexture dest, Material mat)
		{
			// Unity blits any texture, but here a source that isn't a RenderTexture throws an
			// InvalidCastException.
			Color[] src = ((RenderTexture)source).pixels;
			for (int i = 0; dest != null && i < dest.pixels.Length; i++) dest.pixels[i] = mat ? src[i % src.Length] * mat.color : src[i % src.Length];
		}
	}

	// Like the engine, material gives this renderer its own material on first use.
	public partial class Renderer : Component
	{
		Material m_material;
		public bool enabled = true;
		public Material material { get { return m_material ?? (m_material = new Material(null)); } set { m_material = value; } }
	}
	public partial class AudioClip : Object { }
	public partial class RectOffset { }

	public partial class Collider : Component { }
	public partial class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
	}

	public partial class ParticleSystem : Component
	{
		public bool loop = true;
		public bool isPlaying { get; private set; }
		/// <summary>
		/// Play and Pause act only on this system here, while Unity's parameterless forms also act
		/// on child systems.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Pause() { isPlaying = false; }
		public float time;
		// Advances the system by t seconds and leaves it paused, as the engine does.
		public void Simulate(float t, bool withChildren, bool restart)
		{
			foreach (ParticleSystem ps in withChildren ? GetComponentsInChildren<ParticleSystem>(true) : new[] { this })
			{
				ps.time = (restart ? 0 : ps.time) + t;
				ps.isPlaying = false;
			}
		}
	}

	[AttributeUsage(AttributeTargets.Class)] public sealed partial class ExecuteInEditMode : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed partial class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed partial class RequireComponent : Attribute
	{
		public RequireComponent(Type requiredComponent) { }
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();
}

namespace UnityEngine.UI
{
	public partial class Text : Behaviour { }
}
