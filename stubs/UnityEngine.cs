// A plain stand-in for the game engine's API (UnityEngine), which is not rebuilt here. It holds
// only the members the game's scripts call: live GameObjects with their components, messages sent
// by name, input that the host sets for one frame, and PlayerPrefs kept in a file. Nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object {
		public string name;
		bool destroyed;

		public static implicit operator bool(Object o) {
			return o != null && !o.destroyed;
		}

		public static void Destroy(Object o) {
			o.destroyed = true;
			GameObject go = o as GameObject;
			if (go != null) {
				GameObject.live.Remove(go);
				foreach (Component c in go.components) c.destroyed = true;
				foreach (Transform child in go.transform.children.ToArray()) Destroy(child.gameObject);
			}
		}

		// No scene is ever unloaded here, so every object already persists.
		public static void DontDestroyOnLoad(Object o) {
		}

		public static T FindObjectOfType<T>() {
			return FindObjectsOfType<T>().FirstOrDefault();
		}

		public static T[] FindObjectsOfType<T>() {
			return GameObject.live.SelectMany(go => go.components.OfType<T>()).ToArray();
		}
	}

	public class GameObject : Object {
		internal static List<GameObject> live = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public Transform transform;
		public bool activeSelf = true;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			live.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.name = name;
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public void SetActive(bool value) {
			activeSelf = value;
		}

		/// <summary>
		/// Calls the named method, private ones too, on each component that has it.
		/// </summary>
		public void SendMessage(string methodName) {
			foreach (Component c in components.ToArray()) {
				MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				if (m != null) m.Invoke(c, null);
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public AudioSource audio { get { return gameObject.audio; } }

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}

		/// <summary>
		/// Its own object first, then the children depth-first.
		/// </summary>
		public T GetComponentInChildren<T>() {
			return GetComponentsInChildren<T>().FirstOrDefault();
		}

		public T[] GetComponentsInChildren<T>() {
			List<T> found = new List<T>(gameObject.components.OfType<T>());
			foreach (Transform child in transform.children) found.AddRange(child.GetComponentsInChildren<T>());
			return found.ToArray();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		/// <summary>
		/// Runs the named coroutine to its end at once: there are no frames to wait for.
		/// </summary>
		public void StartCoroutine(string methodName) {
			IEnumerator routine = (IEnumerator)GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
			while (routine.MoveNext()) {
			}
		}
	}

	public class Transform : Component {
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 localPosition;

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index) {
			return children[index];
		}
	}

	public record struct Vector2(float x, float y);

	public record struct Vector3(float x, float y, float z = 0f);

	public record struct Color(float r, float g, float b, float a) {
		public static Color red { get { return new Color(1f, 0f, 0f, 1f); } }
	}

	public static class Mathf {
		public static float Abs(float f) {
			return Math.Abs(f);
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public class WaitForEndOfFrame {
	}

	public class HideInInspector : Attribute {
	}

	public class AddComponentMenu : Attribute {
		public AddComponentMenu(string menuName) {
		}
	}

	public class RequireComponent : Attribute {
		public RequireComponent(Type type) {
		}
	}

	public class BoxCollider2D : Behaviour {
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public bool mute;

		public void PlayOneShot(AudioClip clip) {
			if (!mute) Console.WriteLine("[sound] " + clip.name);
		}
	}

	public enum TouchPhase { Began, Ended }

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>
	/// The host sets this state for one frame, runs Update and clears it.
	/// </summary>
	public static class Input {
		public static bool mouseButtonDown;
		public static bool mouseButtonUp;
		public static Vector3 mousePosition;
		public static Touch[] touches = new Touch[0];

		public static int touchCount { get { return touches.Length; } }

		public static bool GetMouseButtonDown(int button) {
			return button == 0 && mouseButtonDown;
		}

		public static bool GetMouseButtonUp(int button) {
			return button == 0 && mouseButtonUp;
		}

		public static Touch GetTouch(int index) {
			return touches[index];
		}
	}

	/// <summary>
	/// Keys and values live in memory; Save writes them all to one file in the working directory,
	/// and the first use reads that file back.
	/// </summary>
	public static class PlayerPrefs {
		const string path = "PlayerPrefs.txt";
		static Dictionary<string, string> values;

		static Dictionary<string, string> Values {
			get {
				if (values == null) {
					values = new Dictionary<string, string>();
					if (File.Exists(path)) {
						foreach (string line in File.ReadAllLines(path)) {
							string[] pair = line.Split('\t', 2);
							if (pair.Length == 2) values[pair[0]] = pair[1];
						}
					}
				}
				return values;
			}
		}

		public static bool HasKey(string key) {
			return Values.ContainsKey(key);
		}

		public static string GetString(string key) {
			string value;
			return Values.TryGetValue(key, out value) ? value : "";
		}

		public static void SetString(string key, string value) {
			Values[key] = value;
		}

		public static int GetInt(string key) {
			int value;
			return int.TryParse(GetString(key), out value) ? value : 0;
		}

		public static void SetInt(string key, int value) {
			Values[key] = value.ToString(CultureInfo.InvariantCulture);
		}

		public static void Save() {
			File.WriteAllLines(path, Values.Select(p => p.Key + "\t" + p.Value));
		}

		public static void DeleteAll() {
			Values.Clear();
		}
	}

	public enum RuntimePlatform { Android, IPhonePlayer }

	public enum SystemLanguage { English, Russian, Chinese, Japanese, Unknown }

	public static class Application {
		public static RuntimePlatform platform = RuntimePlatform.Android;

		/// <summary>
		/// The first word of the UI culture's English name, such as Russian for ru-RU.
		/// </summary>
		public static SystemLanguage systemLanguage {
			get {
				SystemLanguage language;
				string word = CultureInfo.CurrentUICulture.EnglishName.Split(' ')[0];
				return Enum.TryParse(word, out language) ? language : SystemLanguage.Unknown;
			}
		}
	}
}
