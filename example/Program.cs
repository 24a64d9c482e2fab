// The start: does the engine's part for the game's scripts. It loads the scenes, feeds touches,
// mouse, keys and tilt from commands (a file, or standard input), steps frames, and prints what
// the game does: level loads, sounds, ad calls, quits and errors.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main (string[] args)
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		TextReader input = args.Length > 0 ? File.OpenText (args [0]) : Console.In;
		Start ();
		string line;
		while (!Engine.QuitRequested && (line = input.ReadLine ()) != null)
			if (!Run (line))
				break;
	}

	// A new game on the phone: nothing saved, 540x960, Android, the menu loaded.
	public static void Start ()
	{
		PlayerPrefs.DeleteAll ();
		Screen.width = 540;
		Screen.height = 960;
		Application.platform = RuntimePlatform.Android;
		Input.mousePosition = Vector3.zero;
		Input.leftButtonHeld = false;
		Input.acceleration = Vector3.zero;
		Engine.QuitRequested = false;
		Engine.SceneBuilder = Scenes.Build;
		Engine.LoadLevel ("begin");
	}

	static float F (string s) { return float.Parse (s, CultureInfo.InvariantCulture); }

	static void Frames (int n)
	{
		for (int i = 0; i < n && !Engine.QuitRequested; i++)
			Engine.Frame ();
	}

	// Runs one command line; false after quit.
	public static bool Run (string line)
	{
		string[] w = line.Split ('#') [0].Split (new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return true;
		switch (w [0]) {
		case "load": Engine.LoadLevel (w [1]); break;
		case "frames": Frames (int.Parse (w [1])); break;
		case "platform": Application.platform = Enum.Parse<RuntimePlatform> (w [1]); break;
		case "mouse": Input.mousePosition = new Vector3 (F (w [1]), F (w [2]), 0f); break;
		case "down": Input.leftButtonHeld = true; break;
		case "up": Input.leftButtonHeld = false; break;
		case "click":
			Input.mousePosition = new Vector3 (F (w [1]), F (w [2]), 0f);
			Input.leftButtonHeld = true;
			Frames (1);
			Input.leftButtonHeld = false;
			Frames (1);
			break;
		case "touch": Input.AddTouch (new Touch { phase = Enum.Parse<TouchPhase> (w [1]), position = new Vector2 (F (w [2]), F (w [3])) }); break;
		case "tilt": Input.acceleration = new Vector3 (F (w [1]), F (w [2]), F (w [3])); break;
		case "key": Input.ReleaseKey (Enum.Parse<KeyCode> (w [1])); break;
		case "where":
			GameObject go = GameObject.Find (string.Join (" ", w.Skip (1)));
			if (go == null)
				Console.WriteLine ("where: no " + string.Join (" ", w.Skip (1)));
			else {
				Vector3 p = Camera.main.WorldToScreenPoint (go.transform.position);
				Console.WriteLine ("where " + go.name + " " + p.x.ToString ("0") + " " + p.y.ToString ("0"));
			}
			break;
		case "gui": foreach (string d in GUI.draws) Console.WriteLine ("gui " + d); break;
		case "prefs": foreach (var kv in PlayerPrefs.All) Console.WriteLine ("pref " + kv.Key + " " + kv.Value); break;
		case "pref": PlayerPrefs.SetInt (w [1], int.Parse (w [2])); break;
		case "quit": return false;
		default: Console.WriteLine ("unknown command: " + w [0]); break;
		}
		return true;
	}
}
