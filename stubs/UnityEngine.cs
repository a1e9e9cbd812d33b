// Stands in for the Unity engine, which no registry serves: the members that the scripts call and what
// a host needs to play the engine's part. Plain: no physics, no hierarchy, no rendering.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		/// <summary>
		/// Unity destroys at the end of the frame; here the object only leaves the live list, at
		/// once.
		/// </summary>
		public static void Destroy(Object obj) => GameObject.live.Remove(obj as GameObject);

		/// <summary>
		/// Unity's copy carries the original's components and children; this copy gets only name,
		/// tag, position and rotation.
		/// </summary>
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
			GameObject copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component { }

	public class Collider : Component { }

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation;
	}

	public class GameObject : Object {
		internal static List<GameObject> live = new();
		List<Component> components = new();
		public string tag;
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy => activeSelf;
		public Transform transform { get; }

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			live.Add(this);
		}

		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		/// <summary>
		/// Unity sends nothing to inactive objects and by default logs an error when no receiver
		/// exists; this stub does neither.
		/// </summary>
		public void SendMessage(string methodName, object value = null) {
			foreach (Component component in components) {
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}

		public static GameObject Find(string name) => live.Find(obj => obj.activeSelf && obj.name == name);

		public static GameObject FindGameObjectWithTag(string tag) => live.Find(obj => obj.activeSelf && obj.tag == tag);
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Quaternion {
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
	}

	public static class Mathf {
		public static float Abs(float f) => Math.Abs(f);
	}

	public static class PlayerPrefs {
		static Dictionary<string, object> prefs = new();
		static T Get<T>(string key, T missing) => prefs.TryGetValue(key, out object value) && value is T found ? found : missing;
		public static float GetFloat(string key) => Get(key, 0f);
		public static void SetFloat(string key, float value) => prefs[key] = value;
		public static string GetString(string key) => Get(key, "");
		public static void SetString(string key, string value) => prefs[key] = value;
		public static void DeleteAll() => prefs.Clear();
	}

	public static class Debug {
		public static void Log(object message) => Console.WriteLine(message);
	}

	public enum KeyCode { Space }

	public static class Input {
		// The host fills it with the keys pressed this frame.
		public static HashSet<KeyCode> keysDown = new();
		public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
	}

	public static class Random {
		static System.Random generator = new();
		public static int Range(int min, int max) => generator.Next(min, max);
	}

	public static class Time {
		public static float timeScale = 1;
	}
}

namespace UnityEngine.UI {
	public class Text : MonoBehaviour {
		public string text;
	}

	public class Button : MonoBehaviour {
		public bool interactable = true;
	}
}

namespace UnityEngine.SceneManagement {
	public struct Scene {
		public string name;
	}

	public static class SceneManager {
		static Scene active;
		public static Scene GetActiveScene() => active;

		// The new scene's objects replace the last one's.
		public static void LoadScene(string sceneName) {
			// Unity loads the scene in the next frame; this stub switches at once.
			GameObject.live.Clear();
			active.name = sceneName;
		}
	}
}
