// The console host: plays Unity's part for the scripts in src/. It loads scene 0 and runs frames of
// 1/30 s while it reads commands from standard input (see README.md).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Console driver for the scene scripts: each input line becomes one call of Command, which turns
/// it into frames of Host.Step and into input values that the scripts read during those frames.
/// </summary>
public static class Program {
	/// <summary>
	/// One frame lasts 1/30 s, so thirty Host.Step calls make one second of game time while
	/// Time.timeScale is 1.
	/// </summary>
	public const float Frame = 1 / 30f;

	public static void Main () {
		Scenes.Register ();
		Host.Load (0);
		string line;
		// Reading stops when a script has set Host.quit or when standard input ends, whichever
		// comes first.
		while (!Host.quit && (line = Console.ReadLine ()) != null)
			Command (line);
	}

	/// <summary>
	/// The first word picks the command and the rest are its arguments; a command given without the
	/// argument it reads throws IndexOutOfRangeException.
	/// </summary>
	public static void Command (string line) {
		string[] words = line.Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		// A blank line becomes the empty word, which falls to the default case and prints the
		// command list.
		switch (words.Length == 0 ? "" : words[0]) {
		case "wait":
			// The seconds are rounded to whole frames: wait 1 runs 30 frames, wait 0.03 runs
			// round(0.9) = 1 frame, and wait 0 or a negative value runs none.
			for (int n = (int)Math.Round (Number (words[1]) / Frame); n > 0 && !Host.quit; n--)
				Host.Step (Frame);
			break;
		case "click":
			// Finds the first enabled script on an active object, in scene order, whose type has a
			// public method with that name, so the name alone picks the button.
			MonoBehaviour script = Host.Behaviours ().FirstOrDefault (b => b.GetType ().GetMethod (words[1]) != null);
			if (script == null) {
				Console.WriteLine ("no button " + words[1]);
				break;
			}
			// The method is invoked with no arguments, then one frame runs so that a scene load it
			// requests happens at the end of that frame.
			script.GetType ().GetMethod (words[1]).Invoke (script, null);
			Host.Step (Frame);
			break;
		case "key":
			// The key name must match a KeyCode member exactly or Enum.Parse throws; the key is
			// down for one frame and up for the next, and Step clears both at the end of each
			// frame.
			KeyCode key = (KeyCode)Enum.Parse (typeof (KeyCode), words[1]);
			Input.keyDown = key;
			Host.Step (Frame);
			Input.keyUp = key;
			Host.Step (Frame);
			break;
		case "tilt":
			// The tilt stays in effect for every later frame until the next tilt command, and no
			// frame runs here.
			Input.acceleration = new Vector3 (Number (words[1]), Number (words[2]), 0);
			break;
		case "rclick":
			Input.mousePosition = new Vector3 (Number (words[1]), Number (words[2]), 0);
			// Button 1 counts as released for one frame only, because Step sets mouseButtonUp back
			// to -1 at its end.
			Input.mouseButtonUp = 1;
			Host.Step (Frame);
			break;
		case "show":
			Console.WriteLine ("scene " + Application.loadedLevel + " " + Application.loadedLevelName);
			foreach (GameObject o in Host.objects.Where (o => o.activeInHierarchy)) {
				Text text = o.GetComponent<Text> ();
				Image image = o.GetComponent<Image> ();
				Console.WriteLine ("  " + o.name + " " + o.transform.position + (text != null ? " \"" + text.text + "\"" : "")
				                   + (image != null ? " fill " + image.fillAmount.ToString ("0.00", CultureInfo.InvariantCulture) : ""));
			}
			break;
		default:
			Console.WriteLine ("commands: wait S, click NAME, key Escape, tilt X Y, rclick X Y, show");
			break;
		}
	}

	static float Number (string word) {
		// Invariant culture makes "0.5" parse the same under any locale; a word that is not a
		// number throws FormatException.
		return float.Parse (word, CultureInfo.InvariantCulture);
	}
}
