// Stand-in for the Unity 4.6 engine (UnityEngine): only the members the scripts in src/ call. Nothing
// is rendered; the device and the services print one line each to the console. Host.cs drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x; this.y = y; this.z = z;
		}
		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }
		public float this [int i] { get { return i == 0 ? x : i == 1 ? y : z; } }
		public float sqrMagnitude { get { return x * x + y * y + z * z; } }
		public float magnitude { get { return (float)Math.Sqrt (sqrMagnitude); } }
		/// <summary>
		/// A zero vector gives NaN components here, where Unity returns the zero vector when the
		/// magnitude is near zero.
		/// </summary>
		public Vector3 normalized { get { return this * (1 / magnitude); } }
		public void Normalize () {
			this = normalized;
		}
		public static Vector3 Cross (Vector3 a, Vector3 b) {
			return new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public override string ToString () {
			return string.Format (CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Quaternion {
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) {
			this.x = x; this.y = y; this.z = z; this.w = w;
		}
		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }
		public static Quaternion Inverse (Quaternion q) { return new Quaternion (-q.x, -q.y, -q.z, q.w); }
		public static Quaternion AngleAxis (float degrees, Vector3 axis) {
			// The axis is used as given, unlike Unity, which normalizes it; an axis that is not of
			// unit length gives a quaternion that is not of unit length here.
			double half = degrees * Math.PI / 360;
			Vector3 v = axis * (float)Math.Sin (half);
			return new Quaternion (v.x, v.y, v.z, (float)Math.Cos (half));
		}
		/// <summary>
		/// Turns the forward axis to the direction, keeping the object upright: a turn about y, then a tilt about x.
		/// </summary>
		public static Quaternion LookRotation (Vector3 forward) {
			float yaw = (float)(Math.Atan2 (forward.x, forward.z) * 180 / Math.PI);
			float pitch = (float)(-Math.Asin (forward.y / forward.magnitude) * 180 / Math.PI);
			return AngleAxis (yaw, new Vector3 (0, 1, 0)) * AngleAxis (pitch, new Vector3 (1, 0, 0));
		}
		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return new Quaternion (a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			                       a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}
		public static Vector3 operator * (Quaternion q, Vector3 v) {
			Vector3 u = new Vector3 (q.x, q.y, q.z);
			Vector3 t = Vector3.Cross (u, v) * 2;
			return v + t * q.w + Vector3.Cross (u, t);
		}
	}

	public struct Color {
		public float r, g, b, a;

		public static Color green { get { return new Color { g = 1, a = 1 }; } }
	}

	public struct Ray {
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction) {
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit {
		public Vector3 point;
		public float distance;
		public Collider collider;

		public Transform transform { get { return collider.transform; } }
	}

	public enum KeyCode { None, Escape }
	public enum PlayMode { StopSameLayer, StopAll }
	public enum AndroidActivityIndicatorStyle { DontShow, Large }

	public class Object {
		/// <summary>
		/// A copy of a GameObject with its children and components, named "name(Clone)", in the current scene.
		/// </summary>
		public static Object Instantiate (Object original) {
			// Only a GameObject can be copied here, and any other Object throws an
			// InvalidCastException; Unity instead clones a component's whole object and returns
			// the copied component.
			GameObject prefab = (GameObject)original;
			return prefab.Copy (prefab.name + "(Clone)");
		}
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject copy = (GameObject)Instantiate (original);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
		public static void Destroy (Object obj) {
			Destroy (obj, 0);
		}
		/// <summary>
		/// Takes effect at the end of the frame in which t scaled seconds have gone by.
		/// </summary>
		public static void Destroy (Object obj, float t) {
			Host.destroys.Add (new KeyValuePair<Object, float> (obj, Time.time + t));
		}
	}

	public sealed class GameObject : Object {
		public string name;
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component> ();
		private bool active = true;

		/// <summary>
		/// A new object is in the current scene; Host.Prefab takes it out.
		/// </summary>
		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Host.objects.Add (this);
		}
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive (bool value) {
			active = value;
		}
		public T GetComponent<T> () where T : Component {
			return components.OfType<T> ().FirstOrDefault ();
		}
		public T AddComponent<T> () where T : Component, new () {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}
		/// <summary>
		/// The first active object in the scene with the tag, or null.
		/// </summary>
		public static GameObject FindGameObjectWithTag (string tag) {
			// A tag that is not defined gives null in this stub, unlike Unity, which throws.
			return Host.objects.FirstOrDefault (o => o.tag == tag && o.activeInHierarchy);
		}
		internal GameObject Copy (string copyName) {
			GameObject copy = new GameObject (copyName);
			copy.tag = tag;
			copy.active = active;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			foreach (Component component in components.Where (c => !(c is Transform))) {
				Component clone = component.Clone ();
				clone.gameObject = copy;
				copy.components.Add (clone);
			}
			foreach (Transform child in transform.children)
				child.gameObject.Copy (child.gameObject.name).transform.parent = copy.transform;
			return copy;
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource> (); } }
		public Animation animation { get { return gameObject.GetComponent<Animation> (); } }
		internal Component Clone () {
			// A shallow copy: fields that point at objects inside the original keep pointing at
			// them, where Unity remaps them to the copies; the started flag is copied too, so a
			// clone of a started script gets no Start, unlike in Unity.
			return (Component)MemberwiseClone ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		const BindingFlags Own = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		internal bool started;

		public static void print (object message) {
			Debug.Log (message);
		}
		/// <summary>
		/// Runs the routine to its first yield at once; Host.Step resumes it when its wait is over.
		/// </summary>
		public void StartCoroutine (IEnumerator routine) {
			// Returns nothing, where Unity returns a Coroutine that can be yielded on or stopped.
			Host.Resume (this, routine);
		}
		public void StartCoroutine (string methodName) {
			StartCoroutine ((IEnumerator)GetType ().GetMethod (methodName, Own).Invoke (this, null));
		}
		internal void Call (string method) {
			MethodInfo m = GetType ().GetMethod (method, Own, Type.EmptyTypes);
			if (m != null)
				m.Invoke (this, null);
		}
	}

	public class Transform : Component {
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		internal List<Transform> children = new List<Transform> ();
		private Transform up;

		/// <summary>
		/// Setting it keeps the local position, so the child moves with its new parent.
		/// </summary>
		public Transform parent {
			get { return up; }
			// Unity's parent setter keeps the world position instead, so the child stays where it
			// is.
			set {
				if (up != null)
					up.children.Remove (this);
				up = value;
				if (up != null)
					up.children.Add (this);
			}
		}
		public Vector3 position {
			get { return up == null ? localPosition : up.position + up.rotation * localPosition; }
			set { localPosition = up == null ? value : Quaternion.Inverse (up.rotation) * (value - up.position); }
		}
		public Quaternion rotation {
			get { return up == null ? localRotation : up.rotation * localRotation; }
			set { localRotation = up == null ? value : Quaternion.Inverse (up.rotation) * value; }
		}
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public void LookAt (Transform target) {
			rotation = Quaternion.LookRotation (target.position - position);
		}
		/// <summary>
		/// Moves along the object's own axes.
		/// </summary>
		public void Translate (Vector3 translation) {
			position = position + rotation * translation;
		}
	}

	public class Collider : Component {
		public bool enabled = true;
	}

	/// <summary>
	/// An axis-aligned box of the given size around its object's position.
	/// </summary>
	public class BoxCollider : Collider {
		/// <summary>
		/// Unity's box also turns and scales with its object and has a center offset; this box does
		/// neither.
		/// </summary>
		public Vector3 size = new Vector3 (1, 1, 1);

		/// <summary>
		/// How far along the ray it enters the box, or -1 when it does not, or starts inside.
		/// </summary>
		internal float Enter (Ray ray) {
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			for (int i = 0; i < 3; i++) {
				float low = transform.position[i] - size[i] / 2 - ray.origin[i], high = low + size[i];
				if (ray.direction[i] == 0) {
					if (low > 0 || high < 0)
						return -1;
					continue;
				}
				float a = low / ray.direction[i], b = high / ray.direction[i];
				near = Math.Max (near, Math.Min (a, b));
				far = Math.Min (far, Math.Max (a, b));
			}
			return near > far || near <= 0 ? -1 : near;
		}
	}

	public static class Physics {
		/// <summary>
		/// The nearest enabled box on an active object in the scene that the ray enters within maxDistance.
		/// </summary>
		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit ();
			foreach (GameObject o in Host.objects.Where (o => o.activeInHierarchy)) {
				// Only a BoxCollider can be hit here; any other collider type is passed over.
				BoxCollider box = o.GetComponent<BoxCollider> ();
				float distance = box != null && box.enabled ? box.Enter (ray) : -1;
				if (distance >= 0 && distance <= maxDistance && (hitInfo.collider == null || distance < hitInfo.distance))
					hitInfo = new RaycastHit { point = ray.origin + ray.direction * distance, distance = distance, collider = box };
			}
			return hitInfo.collider != null;
		}
	}

	public class Camera : Behaviour {
		public float fieldOfView = 60;
		/// <summary>
		/// A fixed screen size, where Unity reports the real pixel size of the camera's view.
		/// </summary>
		public float pixelWidth = 800, pixelHeight = 480;

		/// <summary>
		/// The active camera tagged "MainCamera".
		/// </summary>
		public static Camera main {
			get {
				GameObject o = GameObject.FindGameObjectWithTag ("MainCamera");
				return o == null ? null : o.GetComponent<Camera> ();
			}
		}
		public Ray ScreenPointToRay (Vector3 position) {
			return new Ray (transform.position, Through (position));
		}
		/// <summary>
		/// The point under the screen point, position.z units in front of the camera.
		/// </summary>
		public Vector3 ScreenToWorldPoint (Vector3 position) {
			return transform.position + Through (position) * position.z;
		}
		private Vector3 Through (Vector3 screen) {
			float h = (float)Math.Tan (fieldOfView * Math.PI / 360);
			return transform.rotation * new Vector3 ((screen.x * 2 / pixelWidth - 1) * h * pixelWidth / pixelHeight, (screen.y * 2 / pixelHeight - 1) * h, 1);
		}
	}

	/// <summary>
	/// Set by the host: the released mouse button and the pressed and released key last one frame.
	/// </summary>
	public static class Input {
		public static Vector3 mousePosition, acceleration;
		public static int mouseButtonUp = -1;
		public static KeyCode keyDown, keyUp;

		public static bool GetMouseButtonUp (int button) {
			return mouseButtonUp == button;
		}
		public static bool GetKeyDown (KeyCode key) {
			return keyDown == key;
		}
		public static bool GetKeyUp (KeyCode key) {
			return keyUp == key;
		}
	}

	public static class Time {
		public static float deltaTime;
		public static float time;
		public static float timeScale = 1;
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public static class Mathf {
		public const float Infinity = float.PositiveInfinity;

		public static float Clamp (float value, float min, float max) {
			return Math.Max (min, Math.Min (max, value));
		}
		public static float Round (float f) {
			return (float)Math.Round (f);
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
		/// <summary>
		/// Draws nothing, where Unity draws the line in the scene view.
		/// </summary>
		public static void DrawRay (Vector3 start, Vector3 dir, Color color) {
		}
	}

	public static class Application {
		public static int loadedLevel;
		public static string loadedLevelName;

		/// <summary>
		/// Takes effect at the end of the frame.
		/// </summary>
		public static void LoadLevel (int index) {
			if (index < Host.scenes.Count)
				Host.next = index;
			else
				Debug.Log ("Error: scene " + index + " is not in the build list");
		}
		public static void OpenURL (string url) {
			Debug.Log ("Application.OpenURL " + url);
		}
		public static void Quit () {
			Debug.Log ("Application.Quit");
			Host.quit = true;
		}
	}

	/// <summary>
	/// Kept for the run.
	/// </summary>
	public static class PlayerPrefs {
		/// <summary>
		/// Only ints, held in memory, where Unity writes them to storage for later runs.
		/// </summary>
		static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key) {
			int value;
			ints.TryGetValue (key, out value);
			return value;
		}
		public static void SetInt (string key, int value) {
			ints[key] = value;
		}
		public static void DeleteAll () {
			ints.Clear ();
		}
	}

	public static class AudioListener {
		public static bool pause;
	}

	public class AudioSource : Behaviour {
		public void Play () {
			if (!AudioListener.pause)
				Debug.Log ("AudioSource.Play " + gameObject.name);
		}
	}

	public class Animation : Behaviour {
		public bool Play (string animation) {
			return Play (animation, PlayMode.StopSameLayer);
		}
		public bool Play (string animation, PlayMode mode) {
			Debug.Log ("Animation.Play " + animation + " " + mode + " on " + gameObject.name);
			// Always true here, where Unity returns false when no clip has that name.
			return true;
		}
	}

	public static class Handheld {
		static AndroidActivityIndicatorStyle style;

		public static void SetActivityIndicatorStyle (AndroidActivityIndicatorStyle value) {
			style = value;
		}
		public static void StartActivityIndicator () {
			Debug.Log ("Handheld.StartActivityIndicator " + style);
		}
		public static void StopActivityIndicator () {
			Debug.Log ("Handheld.StopActivityIndicator");
		}
	}
}

namespace UnityEngine.UI {

	public class Text : UnityEngine.Behaviour {
		public string text;
	}

	public class Image : UnityEngine.Behaviour {
		private float fill = 1;

		/// <summary>
		/// Clamped to 0..1.
		/// </summary>
		public float fillAmount {
			get { return fill; }
			set { fill = UnityEngine.Mathf.Clamp (value, 0, 1); }
		}
	}
}
