// What the tests share: a clean start in scene 0 of the example's build list, the console host's
// commands, and what the stand-ins printed.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public abstract class Play {
	readonly StringWriter said = new StringWriter ();

	protected Play () {
		Console.SetOut (said);
		Time.timeScale = 1;
		AudioListener.pause = false;
		PlayerPrefs.DeleteAll ();
		Enemy_Script.count = 0;
		Enemy_Script.bloodPicture = false;
		CameraScript2.iszoom = false;
		Input.acceleration = Vector3.zero;
		Host.quit = false;
		Scenes.Register ();
		Host.Load (0);
	}

	protected string Said { get { return said.ToString (); } }

	protected int Times (string line) {
		return Said.Split ('\n').Count (l => l.TrimEnd () == line);
	}

	protected static void Do (params string[] commands) {
		foreach (string command in commands)
			Program.Command (command);
	}

	protected static GameObject Find (string name) {
		return Host.objects.FirstOrDefault (o => o.name == name);
	}

	protected static string Text (string name) {
		return Find (name).GetComponent<UnityEngine.UI.Text> ().text;
	}

	/// <summary>
	/// Opens Level_n (scene n + 1) and runs its first frame.
	/// </summary>
	protected static void Open (int n) {
		Host.Load (n + 1);
		Do ("wait 0.03");
	}

	/// <summary>
	/// Tilts the device for one second so that the camera, and the aim, comes to x, y.
	/// </summary>
	protected static void Aim (float x, float y) {
		Vector3 at = Find ("Main Camera").transform.position;
		Do (string.Format (CultureInfo.InvariantCulture, "tilt {0} {1}", (x - at.x) / 30, (y - at.y) / 30), "wait 1", "tilt 0 0");
	}

	/// <summary>
	/// Runs frames until the condition holds, for at most a minute.
	/// </summary>
	protected static void Until (Func<bool> done) {
		for (int n = 0; n < 1800 && !done (); n++)
			Host.Step (Program.Frame);
		Assert.True (done ());
	}
}
