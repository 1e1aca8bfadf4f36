// Stand-in for the Unity engine (UnityEngine): the members the scripts in src/ call, and what a
// host such as examples/Player needs to drive them. Nothing is drawn and no sound plays.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Component {
		public GameObject gameObject { get; internal set; }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component {}

	public class MonoBehaviour : Behaviour {}

	public class GameObject {
		public string name;
		public bool activeSelf { get; private set; } = true;
		private List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
		}

		public T AddComponent<T> () where T : Component, new () {
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		/// <summary>
		/// Calls the method of that name, private too, on each script of the object, as the engine
		/// calls Start and Update; tells whether any script has it.
		/// </summary>
		public bool SendMessage (string methodName) {
			bool received = false;
			foreach (Component component in components) {
				MethodInfo method = component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
				if (method != null) {
					method.Invoke (component, null);
					received = true;
				}
			}
			return received;
		}
	}

	public class Sprite {
		public string name;
	}

	public class AudioSource : Behaviour {
		public bool isPlaying { get; private set; }

		public void Play () {
			isPlaying = true;
		}

		public void Stop () {
			isPlaying = false;
		}
	}

	public enum KeyCode { None, Escape }

	public static class Input {
		/// <summary>The key the host holds down for the current frame.</summary>
		public static KeyCode keyDown;

		public static bool GetKeyDown (KeyCode key) {
			return keyDown == key;
		}
	}

	public static class Application {
		/// <summary>What the scripts asked of the host: the level to load, quit, the URL opened.</summary>
		public static string levelAsked, urlOpened;
		public static bool quitAsked;

		public static void LoadLevel (string name) {
			levelAsked = name;
		}

		public static void Quit () {
			quitAsked = true;
		}

		public static void OpenURL (string url) {
			urlOpened = url;
		}
	}

	public static class PlayerPrefs {
		/// <summary>The saved values; the host loads and saves them.</summary>
		public static readonly Dictionary<string, int> values = new Dictionary<string, int> ();

		public static int GetInt (string key) {
			return values.GetValueOrDefault (key);
		}

		public static void SetInt (string key, int value) {
			values[key] = value;
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}
}

namespace UnityEngine.UI {
	public class Image : Behaviour {
		public Sprite sprite;
	}

	public class Button : Behaviour {}
}
