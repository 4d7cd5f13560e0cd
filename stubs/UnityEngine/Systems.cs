// Stand-in for Unity's engine services: time, input, screen, application, prefs, log, physics, animation, audio, GUI, device.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		internal const float frame = 1f / 30f;
		internal static double now;
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float time { get { return (float)now; } }
	}

	public enum KeyCode { A, D, S, W, Space, Escape, UpArrow, DownArrow, LeftArrow, RightArrow }
	public enum TouchPhase { Began, Moved, Ended }

	public struct Touch
	{
		public Vector2 position;
		public int fingerId;
		public TouchPhase phase;
	}

	/// <summary>Fed by the player: keys held and pressed this frame, touches, the mouse.</summary>
	public static class Input
	{
		internal static HashSet<KeyCode> held = new HashSet<KeyCode>(), pressed = new HashSet<KeyCode>();
		internal static List<Touch> touches = new List<Touch>();
		internal static bool mouseDown, mouseUp;
		public static Vector3 mousePosition { get; internal set; }
		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKey(string name) { return Enum.TryParse(name, true, out KeyCode key) && held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return pressed.Contains(key); }
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		/// <summary>
		/// Only button 0 ever reports; Unity tracks the other buttons too.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed 1280 by 720 screen; Unity reports the real size.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
		public static int sleepTimeout { get; set; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public enum RuntimePlatform { LinuxEditor, Android, IPhonePlayer }
	public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		/// <summary>
		/// Fixed values: an editor on Linux with a network, whatever the real machine is.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxEditor; } }
		public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
		public static void LoadLevel(string name) { Engine.pendingLoad = name; }
		/// <summary>
		/// Prints the address rather than opening it as Unity does.
		/// </summary>
		public static void OpenURL(string url) { Engine.Print("[url] " + url); }
	}

	/// <summary>Int values by key, kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		internal static SortedDictionary<string, int> values = new SortedDictionary<string, int>();
		public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out int v) ? v : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Print(message == null ? "Null" : message.ToString()); }
		/// <summary>
		/// Draws nothing; Unity draws the ray in the Scene view.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	public static class Handheld
	{
		public static void Vibrate() { Engine.Print("[vibrate]"); }
	}

	/// <summary>There is no Android here: each call is printed, and returns a new object or nothing.</summary>
	public class AndroidJavaObject
	{
		internal string className;
		public AndroidJavaObject(string className) { this.className = className; }

		public void Call(string methodName, params object[] args) { Show(methodName, args); }

		public T CallStatic<T>(string methodName, params object[] args)
		{
			Show(methodName, args);
			return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(className) : default(T);
		}

		void Show(string methodName, object[] args)
		{
			Engine.Print("[android] " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}

	/// <summary>A sphere of a radius around its transform.</summary>
	public class Collider : Component
	{
		public bool isTrigger;
		public float radius = 1;
	}

	public class CharacterController : Component
	{
		/// <summary>
		/// Moves without any collision and returns nothing, unlike Unity's, which stops at
		/// colliders and returns collision flags.
		/// </summary>
		public void Move(Vector3 motion) { transform.position = transform.position + motion; }
	}

	public class Rigidbody : Component { }

	public class RaycastHit
	{
		public Collider collider;
		public float distance;
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			return Engine.Raycast(origin, direction, out hitInfo, maxDistance);
		}
	}

	public class AnimationState
	{
		public string name;
		public float length = 1, speed = 1;
	}

	/// <summary>Named placeholder clips of 1 s; remembers the clip playing.</summary>
	public class Animation : Behaviour
	{
		internal List<AnimationState> clips = new List<AnimationState>();
		internal string playing;
		internal void Add(params string[] names) { foreach (var n in names) clips.Add(new AnimationState { name = n }); }
		public AnimationState this[string name] { get { return clips.FirstOrDefault(c => c.name == name); } }

		public bool Play(string name)
		{
			if (this[name] == null) return false;
			playing = name;
			return true;
		}

		public void Stop(string name)
		{
			if (playing == name) playing = null;
		}
	}

	public struct AnimatorStateInfo
	{
		public float length;
	}

	public class Animator : Behaviour
	{
		internal SortedDictionary<string, bool> bools = new SortedDictionary<string, bool>();
		public void SetBool(string name, bool value) { bools[name] = value; }
		/// <summary>
		/// Always reports a length of 1, whatever is playing; Unity gives the current state's
		/// length.
		/// </summary>
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) { return new AnimatorStateInfo { length = 1 }; }
	}

	public class Material
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class AudioSource : Behaviour
	{
		internal int plays;
		/// <summary>
		/// Counts calls and plays no sound.
		/// </summary>
		public void Play() { plays++; }
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;

		/// <summary>True inside pixelInset placed at the transform's position taken as a viewport point.</summary>
		public bool HitTest(Vector3 screenPosition)
		{
			Vector3 p = transform.position;
			var r = new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
			return r.Contains(screenPosition);
		}
	}

	public static class GUI
	{
		/// <summary>True in the OnGUI pass in which the player presses that label.</summary>
		public static bool Button(Rect position, string text) { return Engine.guiLabel == text; }
	}
}
