// Test helpers: each test starts the example as a new phone, runs its commands and reads what the
// game printed. The game keeps static state, so tests run one at a time.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public abstract class GameTest
{
	readonly StringWriter output = new StringWriter ();

	protected GameTest ()
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Console.SetOut (output);
		Program.Start ();
	}

	// Runs the command lines and returns what they printed.
	protected string Do (params string[] lines)
	{
		int from = output.GetStringBuilder ().Length;
		foreach (string line in lines)
			Program.Run (line);
		return output.ToString ().Substring (from);
	}

	// What a direct call into the game printed.
	protected string Do (Action call)
	{
		int from = output.GetStringBuilder ().Length;
		call ();
		return output.ToString ().Substring (from);
	}

	protected static T Find<T> (string name) where T : Component
	{
		return GameObject.Find (name).GetComponent<T> ();
	}

	// The screen point of a scene object, as the example's `where` gives it.
	protected string Where (string name)
	{
		string[] w = Do ("where " + name).Trim ().Split (' ');
		return w [w.Length - 2] + " " + w [w.Length - 1];
	}

	// The mouse point at the centre of the nth GUI draw of a texture in the last frame.
	protected static Vector3 ScreenCenterOf (string guiTexture, int nth = 0)
	{
		string d = GUI.draws.Where (x => x.Split (' ') [1] == guiTexture).ElementAt (nth);
		float[] r = d.Substring (d.IndexOf ('(') + 1).TrimEnd (')').Split (',').Select (float.Parse).ToArray ();
		return new Vector3 (r [0] + r [2] / 2, Screen.height - (r [1] + r [3] / 2), 0);
	}

	// Clicks the centre of a GUI button drawn in the last frame.
	protected string Click (string guiTexture, int nth = 0)
	{
		Vector3 p = ScreenCenterOf (guiTexture, nth);
		return Do ("click " + p.x + " " + p.y);
	}
}
