// Stand-in for the host side of the Unity engine: the build list of scenes, the objects of the loaded
// scene, and the frame loop that the console example and the tests drive.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public static class Host {
		/// <summary>
		/// The build list: each scene's name and the code that builds its objects.
		/// </summary>
		public static List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>> ();
		public static List<GameObject> objects = new List<GameObject> ();
		public static bool quit;
		internal static int next = -1;
		internal static List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>> ();
		static List<Routine> routines = new List<Routine> ();

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public float due;
		}

		/// <summary>
		/// Drops the scene's objects, with OnDestroy for the scripts that started, and builds scene
		/// index of the build list.
		/// </summary>
		public static void Load (int index) {
			foreach (MonoBehaviour b in objects.SelectMany (o => o.components.OfType<MonoBehaviour> ()).Where (b => b.started).ToList ())
				b.Call ("OnDestroy");
			objects.Clear ();
			destroys.Clear ();
			routines.Clear ();
			next = -1;
			Application.loadedLevel = index;
			Application.loadedLevelName = scenes[index].Key;
			scenes[index].Value ();
		}

		/// <summary>
		/// Takes the object and its children out of the scene: a destroyed object, or a prefab that
		/// Instantiate copies.
		/// </summary>
		public static void TakeOut (GameObject gone) {
			objects.Remove (gone);
			foreach (Transform child in gone.transform.children)
				TakeOut (child.gameObject);
		}

		/// <summary>
		/// The enabled scripts on active objects of the scene.
		/// </summary>
		public static List<MonoBehaviour> Behaviours () {
			return objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components.OfType<MonoBehaviour> ()).Where (b => b.enabled).ToList ();
		}

		/// <summary>
		/// One frame of the given seconds: Start for new scripts, FixedUpdate, Update, the coroutines whose wait
		/// is over, then the end of the frame: destroys that are due, and a scene load.
		/// </summary>
		public static void Step (float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour b in Behaviours ().Where (b => !b.started))
				if (b.enabled && b.gameObject.activeInHierarchy) {
					b.started = true;
					b.Call ("Start");
				}
			foreach (string method in new[] { "FixedUpdate", "Update" })
				foreach (MonoBehaviour b in Behaviours ().Where (b => b.started))
					b.Call (method);
			foreach (Routine r in routines.Where (r => Time.time >= r.due || !objects.Contains (r.owner.gameObject)).ToList ()) {
				routines.Remove (r);
				if (objects.Contains (r.owner.gameObject))
					Resume (r.owner, r.body);
			}
			foreach (KeyValuePair<Object, float> d in destroys.Where (d => d.Value <= Time.time).ToList ()) {
				destroys.Remove (d);
				if (d.Key is GameObject)
					TakeOut ((GameObject)d.Key);
				else
					((Component)d.Key).gameObject.components.Remove ((Component)d.Key);
			}
			if (next >= 0)
				Load (next);
			Input.mouseButtonUp = -1;
			Input.keyDown = Input.keyUp = KeyCode.None;
		}

		internal static void Resume (MonoBehaviour owner, IEnumerator routine) {
			if (!routine.MoveNext ())
				return;
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			routines.Add (new Routine { owner = owner, body = routine, due = Time.time + (wait == null ? 0 : wait.seconds) });
		}
	}
}
