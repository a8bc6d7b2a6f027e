// Stand-in for the Unity engine and its standard assets, with no clock.
using System.Collections;
using UnityEngine;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString () => $"{x} {y} {z}";
	}

	public struct Quaternion { internal Vector3 euler; }

	public class Transform
	{
		public Vector3 position, localScale;
		public Quaternion rotation;
		/// <summary>
		/// Keeps angles exactly as set, unlike Unity, which reads them back normalised within 0 to
		/// 360.
		/// </summary>
		public Vector3 eulerAngles { get => rotation.euler; set => rotation.euler = value; }
	}

	public class GameObject
	{
		static List<GameObject> all = new ();
		List<object> components = new ();
		public string name, tag;
		public bool activeSelf { get; private set; } = true;
		public Transform transform = new ();
		public GameObject gameObject => this;
		public GameObject (string name) { this.name = name; all.Add (this); }
		public void SetActive (bool value) => activeSelf = value;
		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();
		public T AddComponent<T> () where T : new () { var component = new T (); components.Add (component); return component; }
		public static GameObject Find (string name) => all.LastOrDefault (o => o.activeSelf && o.name == name);
		public static GameObject FindWithTag (string tag) => all.LastOrDefault (o => o.activeSelf && o.tag == tag);
		public override string ToString () => $"{name} {(activeSelf ? "on" : "off")} at {transform.position}, yaw {transform.eulerAngles.y}";
	}

	/// <summary>
	/// Runs the whole coroutine at once, unlike Unity, which resumes it frame by frame.
	/// </summary>
	public class MonoBehaviour { public void StartCoroutine (IEnumerator routine) { while (routine.MoveNext ()) { } } }

	public class WaitForSeconds { public WaitForSeconds (float seconds) { } }

	public class Animation
	{
		string playing;
		public void Stop () => playing = null;
		public void CrossFade (string clip) => playing = clip;
		public bool IsPlaying (string clip) => playing == clip;
	}

	public class AudioSource { public bool isPlaying; public void Play () => isPlaying = true; }

	/// <summary>
	/// Starts kinematic here, unlike Unity, where a new Rigidbody is not kinematic.
	/// </summary>
	public class Rigidbody { public bool isKinematic = true; }

	public class Animator { public bool enabled = true; }

	public static class PlayerPrefs
	{
		/// <summary>
		/// Reads environment variables, unlike Unity, which reads saved preferences.
		/// </summary>
		public static int GetInt (string key, int defaultValue = 0) => int.TryParse (Environment.GetEnvironmentVariable (key), out int value) ? value : defaultValue;
	}
}

namespace UnityStandardAssets.Cameras
{
	public class AutoCam : MonoBehaviour
	{
		public GameObject target;
		public void FindAndTargetPlayer () => target = GameObject.FindWithTag ("Player");
	}
}
