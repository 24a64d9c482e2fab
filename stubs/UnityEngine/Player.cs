// Stand-in for the Unity engine (UnityEngine): input, GUI, screen, application, PlayerPrefs,
// Resources, Debug and Time. The host sets the input and reads the GUI draws.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer }
	public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation }
	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum KeyCode { None = 0, Escape = 27, Home = 278, Menu = 319 }

	public struct Touch
	{
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	public static class Input
	{
		static bool wasHeld, down, up;
		static Touch[] current = new Touch[0];
		static readonly List<Touch> queued = new List<Touch> ();
		static readonly HashSet<KeyCode> released = new HashSet<KeyCode> (), queuedKeys = new HashSet<KeyCode> ();

		// Set by the host: pixels from the bottom-left corner, the left button from the next frame
		// on, and the accelerometer.
		public static Vector3 mousePosition { get; set; }
		public static bool leftButtonHeld { get; set; }
		public static Vector3 acceleration { get; set; }

		// Host: a touch or a key release for the next frame only.
		public static void AddTouch (Touch touch) { queued.Add (touch); }
		public static void ReleaseKey (KeyCode key) { queuedKeys.Add (key); }

		public static Touch[] touches { get { return (Touch[])current.Clone (); } }
		public static int touchCount { get { return current.Length; } }
		public static Touch GetTouch (int index) { return current [index]; }
		public static bool GetMouseButtonDown (int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp (int button) { return button == 0 && up; }
		public static bool GetKeyUp (KeyCode key) { return released.Contains (key); }

		internal static void BeginFrame ()
		{
			down = leftButtonHeld && !wasHeld;
			up = !leftButtonHeld && wasHeld;
			wasHeld = leftButtonHeld;
			current = queued.ToArray ();
			queued.Clear ();
			released.UnionWith (queuedKeys);
			queuedKeys.Clear ();
		}

		internal static void EndFrame ()
		{
			down = up = false;
			current = new Touch[0];
			released.Clear ();
		}
	}

	public static class GUI
	{
		// Host: this frame's draws, the texture's name and its rect (origin top-left).
		public static readonly List<string> draws = new List<string> ();

		static void Record (string kind, Rect position, Texture image)
		{
			draws.Add (kind + " " + (image == null ? "none" : image.name) + " " + position);
		}

		public static void DrawTexture (Rect position, Texture image) { Record ("draw", position, image); }
		public static void DrawTexture (Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) { Record ("draw", position, image); }
		public static void Label (Rect position, Texture image) { Record ("label", position, image); }

		// True in the frame the left button is released inside the rect.
		public static bool Button (Rect position, Texture image, GUIStyle style)
		{
			Record ("button", position, image);
			Vector3 m = Input.mousePosition;
			return Input.GetMouseButtonUp (0) && position.Contains (new Vector2 (m.x, Screen.height - m.y));
		}
	}

	public static class Screen
	{
		public static int width { get; set; } = 540;
		public static int height { get; set; } = 960;
		public static ScreenOrientation orientation { get; set; }
	}

	public static class Application
	{
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
		public static string loadedLevelName { get; internal set; }
		public static void LoadLevel (string name) { Engine.pendingLevel = name; }
		public static void Quit () { Console.WriteLine ("quit"); Engine.QuitRequested = true; }
	}

	// In memory, with Unity's defaults for a missing key.
	public static class PlayerPrefs
	{
		static readonly SortedDictionary<string, object> prefs = new SortedDictionary<string, object> (StringComparer.Ordinal);

		public static int GetInt (string key, int defaultValue) { object v; return prefs.TryGetValue (key, out v) && v is int ? (int)v : defaultValue; }
		public static int GetInt (string key) { return GetInt (key, 0); }
		public static string GetString (string key) { object v; return prefs.TryGetValue (key, out v) && v is string ? (string)v : ""; }
		public static void SetInt (string key, int value) { prefs [key] = value; }
		public static void SetString (string key, string value) { prefs [key] = value; }
		public static void DeleteAll () { prefs.Clear (); }
		// Host: every key and value.
		public static IEnumerable<KeyValuePair<string, object>> All { get { return prefs; } }
	}

	public static class Resources
	{
		// A Texture2D named as asked when Resources/NAME.png ships beside the program, else null.
		public static Object Load (string path, Type systemTypeInstance)
		{
			if (systemTypeInstance != typeof(Texture2D) || !File.Exists (Path.Combine (AppContext.BaseDirectory, "Resources", path + ".png")))
				return null;
			return new Texture2D (1, 1) { name = path };
		}
	}

	public static class Debug
	{
		public static void LogError (object message) { Console.WriteLine ("error " + message); }
	}

	public static class Time
	{
		const float step = 0.02f;
		public static float deltaTime { get { return step; } }
		public static float fixedDeltaTime { get { return step; } }
		public static int frameCount { get; private set; }
		public static float time { get { return frameCount * step; } }
		public static float fixedTime { get { return frameCount * step; } }
		internal static void Advance () { frameCount++; }
	}
}
