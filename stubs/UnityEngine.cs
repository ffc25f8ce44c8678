// Stand-in for the Unity engine, which is not rebuilt here: only the members that src/, example/ and
// tests/ call. It keeps what the scripts set and writes one console line for what a player would hear
// or see happen.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class MonoBehaviour : Object
	{
		// Unity calls Awake, Start, Update and the UI buttons' methods by name, private ones too; a
		// script without that method is passed over.
		public void SendMessage(string methodName)
		{
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
		}
	}

	public class GameObject : Object
	{
		public GameObject(string name) { this.name = name; }
		public Transform transform { get; } = new Transform();
		public bool activeSelf { get; private set; } = true;
		public void SetActive(bool value) { activeSelf = value; }
	}

	public class Transform
	{
		public Vector3 position;
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString() => $"({x}, {y}, {z})";
	}

	public class AudioClip : Object { }

	public class AudioSource
	{
		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			Console.WriteLine($"sound: {clip.name} at volume {volumeScale}");
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) => ints.TryGetValue(key, out var value) ? value : 0;
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static void DeleteAll() { ints.Clear(); }
	}
}

namespace UnityEngine.UI
{
	public class Slider { public float value; }
	public class Text { public string text; }
}

namespace UnityEngine.SceneManagement
{
	public struct Scene { public string name; }

	public static class SceneManager
	{
		static Scene active;
		public static Scene GetActiveScene() => active;
		public static void LoadScene(string sceneName)
		{
			active = new Scene { name = sceneName };
			Console.WriteLine("scene loaded: " + sceneName);
		}
		// There are no build settings here, so a scene loaded by its build index is named by it.
		public static void LoadScene(int sceneBuildIndex) { LoadScene(sceneBuildIndex.ToString()); }
	}
}
