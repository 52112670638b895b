// Stand-in for the Unity engine's UnityEngine API: only the members the game's scripts and the
// example call. Scenes, frames and clicks are driven by the example program, which plays Unity's part.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		public string name;

		public Transform transform;

		private bool isActive = true;

		private List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			this.transform = this.AddComponent<Transform>();
		}

		public bool activeSelf
		{
			get
			{
				return this.isActive;
			}
		}

		public void SetActive(bool value)
		{
			this.isActive = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			this.components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			T[] found = this.GetComponents<T>();
			return (found.Length > 0) ? found[0] : null;
		}

		public T[] GetComponents<T>() where T : Component
		{
			return this.components.FindAll((Component c) => c is T).ConvertAll((Component c) => (T)c).ToArray();
		}

		/// <summary>
		/// Calls the named method, private ones too, on every component that has it.
		/// </summary>
		public void SendMessage(string methodName)
		{
			foreach (Component component in this.GetComponents<Component>())
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				if (method != null)
				{
					method.Invoke(component, null);
				}
			}
		}
	}

	public class Component
	{
		public GameObject gameObject;

		public Transform transform
		{
			get
			{
				return this.gameObject.transform;
			}
		}

		public string name
		{
			get
			{
				return this.gameObject.name;
			}
		}

		public T GetComponent<T>() where T : Component
		{
			return this.gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;

		public Vector3 localEulerAngles;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// In this stub this is a plain field that stays null until set by hand. Unity's
		/// Camera.main is a read-only property that finds the camera tagged MainCamera.
		/// </summary>
		public static Camera main;
	}

	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString()
		{
			return string.Format("({0:0.0}, {1:0.0}, {2:0.0})", this.x, this.y, this.z);
		}
	}

	public enum RuntimePlatform
	{
		LinuxPlayer,
		IPhonePlayer,
		Android
	}

	public static class Application
	{
		public static RuntimePlatform platform;

		public static string loadedLevelName;

		/// <summary>
		/// The scene asked for by LoadLevel; the example builds it and clears this.
		/// </summary>
		public static string levelToLoad;

		/// <summary>
		/// In this stub the scene name is only recorded; Unity's LoadLevel loads the scene itself.
		/// </summary>
		public static void LoadLevel(string name)
		{
			Application.levelToLoad = name;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Random
	{
		private static System.Random random = new System.Random();

		public static int Range(int min, int max)
		{
			return Random.random.Next(min, max);
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;

		/// <summary>
		/// In this stub deltaTime stays 0 until the example sets it, unlike Unity, which updates it
		/// every frame.
		/// </summary>
		public static float deltaTime;
	}

	/// <summary>
	/// Values live in memory and in a file in the working folder: loaded on first use, written by Save.
	/// </summary>
	public static class PlayerPrefs
	{
		private static string path = "PlayerPrefs.txt";

		private static Dictionary<string, string> values;

		private static Dictionary<string, string> Values
		{
			get
			{
				if (PlayerPrefs.values == null)
				{
					PlayerPrefs.values = new Dictionary<string, string>();
					if (File.Exists(PlayerPrefs.path))
					{
						foreach (string line in File.ReadAllLines(PlayerPrefs.path))
						{
							string[] pair = line.Split('\t');
							PlayerPrefs.values[pair[0]] = pair[1];
						}
					}
				}
				return PlayerPrefs.values;
			}
		}

		public static int GetInt(string key)
		{
			int value;
			int.TryParse(PlayerPrefs.GetString(key), out value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			PlayerPrefs.SetString(key, value.ToString());
		}

		public static string GetString(string key)
		{
			string value;
			return PlayerPrefs.Values.TryGetValue(key, out value) ? value : string.Empty;
		}

		public static void SetString(string key, string value)
		{
			PlayerPrefs.Values[key] = value;
		}

		public static void DeleteAll()
		{
			PlayerPrefs.Values.Clear();
		}

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in PlayerPrefs.Values)
			{
				lines.Add(pair.Key + "\t" + pair.Value);
			}
			File.WriteAllLines(PlayerPrefs.path, lines);
		}
	}
}
