// A plain stand-in for the game engine's input and immediate-mode GUI (not the engine itself):
// the host presses keys and sets axes; GUI buttons answer clicks and texture draws are recorded.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		static readonly HashSet<string> held = new HashSet<string>();
		static readonly Dictionary<string, int> downFrame = new Dictionary<string, int>(), upFrame = new Dictionary<string, int>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static Vector3 mousePosition;

		/// <summary>Host side: a key ("e", "1"), a virtual button ("Use") or a mouse button ("mouse 0") goes down.</summary>
		public static void Press(string name)
		{
			if (held.Add(name)) downFrame[name] = Time.frameCount + 1;
		}
		/// <summary>Host side: the key or button comes up.</summary>
		public static void Release(string name)
		{
			if (held.Remove(name)) upFrame[name] = Time.frameCount + 1;
		}
		/// <summary>Host side: the value GetAxis gives.</summary>
		public static void SetAxis(string name, float value) { axes[name] = value; }

		public static bool GetKeyDown(string name) { return downFrame.TryGetValue(name, out var f) && f == Time.frameCount; }
		public static bool GetKeyUp(string name) { return upFrame.TryGetValue(name, out var f) && f == Time.frameCount; }
		public static bool GetKey(string name) { return held.Contains(name); }
		public static bool GetButton(string name) { return GetKey(name); }
		public static bool GetButtonDown(string name) { return GetKeyDown(name); }
		public static bool GetMouseButton(int button) { return GetKey("mouse " + button); }
		public static bool GetMouseButtonDown(int button) { return GetKeyDown("mouse " + button); }
		public static float GetAxis(string name) { return axes.TryGetValue(name, out var v) ? v : 0; }

		/// <summary>The key pressed this frame, other than mouse buttons, or null.</summary>
		internal static string KeyDownThisFrame()
		{
			foreach (var pair in downFrame) if (pair.Value == Time.frameCount && !pair.Key.StartsWith("mouse")) return pair.Key;
			return null;
		}

		internal static void Reset()
		{
			held.Clear();
			downFrame.Clear();
			upFrame.Clear();
			axes.Clear();
			mousePosition = Vector3.zero;
		}
	}

	public class Event
	{
		string key;
		/// <summary>In OnGUI: a keyboard event for a key pressed this frame, else a plain event.</summary>
		public static Event current { get { return new Event { key = Input.KeyDownThisFrame() }; } }
		public static Event KeyboardEvent(string key) { return new Event { key = key }; }
		public override bool Equals(object obj) { return obj is Event e && e.key == key; }
		public override int GetHashCode() { return key == null ? 0 : key.GetHashCode(); }
	}

	public static class Screen
	{
		public static int width = 1024, height = 768;
		public static bool showCursor = true;
	}

	public struct DrawnTexture
	{
		public Rect rect;
		public Texture texture;
		public Color color;
	}

	public static class GUI
	{
		static readonly Stack<Rect> groups = new Stack<Rect>();
		public static GUISkin skin;
		public static Color color = Color.white;
		/// <summary>Host side: the textures drawn this frame, with their screen rects and GUI.color.</summary>
		public static readonly List<DrawnTexture> drawn = new List<DrawnTexture>();

		public static void BeginGroup(Rect position) { groups.Push(ToScreen(position)); }
		public static void EndGroup() { groups.Pop(); }

		public static bool Button(Rect position, Texture image) { return Clicked(ToScreen(position)); }
		public static void DrawTexture(Rect position, Texture image)
		{
			drawn.Add(new DrawnTexture { rect = ToScreen(position), texture = image, color = color });
		}

		static Rect ToScreen(Rect r)
		{
			return groups.Count == 0 ? r : new Rect(groups.Peek().x + r.x, groups.Peek().y + r.y, r.width, r.height);
		}
		/// <summary>True in the frame mouse 0 goes down inside the screen rect (GUI y runs down from the top).</summary>
		internal static bool Clicked(Rect r)
		{
			return Input.GetMouseButtonDown(0) && r.Contains(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
		}

		internal static void BeginFrame() { drawn.Clear(); groups.Clear(); }
		internal static void Reset() { BeginFrame(); skin = null; color = Color.white; }
	}

	public class GUILayoutOption
	{
		internal float height;
	}

	/// <summary>Stacks buttons down from the top of the area, each as tall as its Height option.</summary>
	public static class GUILayout
	{
		static Rect area;
		static float next;

		public static void BeginArea(Rect screenRect) { area = screenRect; next = screenRect.y; }
		public static void EndArea() { }
		public static GUILayoutOption Height(float height) { return new GUILayoutOption { height = height }; }
		public static void Space(float pixels) { next += pixels; }
		public static bool Button(string text, params GUILayoutOption[] options)
		{
			var height = options.Length > 0 ? options[0].height : 20;
			var r = new Rect(area.x, next, area.width, height);
			next += height;
			return GUI.Clicked(r);
		}
	}
}
