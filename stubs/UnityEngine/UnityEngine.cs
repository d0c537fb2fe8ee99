//Stand-in for the Unity engine: only the members the game's scripts call, no renderer, physics or sound.
//The scene is a plain list of objects, run by Engine.Frame (Engine.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		//clones a prefab into the scene as "Name(Clone)", with new instances of its components
		public static Object Instantiate(Object original)
		{
			GameObject prefab = (GameObject)original;
			GameObject clone = new GameObject(prefab.name + "(Clone)");
			clone.transform.position = prefab.transform.position;
			foreach (Component component in prefab.components)
				clone.AddComponent(component.GetType());
			return clone;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = (GameObject)Instantiate(original);
			clone.transform.position = position;
			return clone;
		}

		//takes the object out of the scene
		public static void Destroy(Object obj)
		{
			// Removed at once, unlike Unity, which destroys the object only at the end of the
			// frame.
			Engine.scene.Remove(obj as GameObject);
		}
	}

	public class GameObject : Object
	{
		public string tag;
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			Engine.scene.Add(this);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		internal Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour)
				Engine.added.Add((MonoBehaviour)component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
				if (component is T)
					return (T)component;
			return null;
		}

		//calls the method of that name on every script of the object
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToArray())
				if (component is MonoBehaviour)
					Engine.Send((MonoBehaviour)component, methodName, value);
		}

		public static GameObject Find(string name)
		{
			return Engine.scene.Find(g => g.name == name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
	}

	public class Transform : Component
	{
		public Vector3 position;

		public void Translate(Vector3 translation)
		{
			position = position + translation;
		}
	}

	public class MonoBehaviour : Component
	{
		//the AudioSource on the same object
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }

		//runs the routine to its first yield now, the rest once each WaitForSeconds has elapsed
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Run(this, routine);
		}
	}

	public class AudioSource : Component
	{
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}
	}

	public class Collider : Component
	{
	}

	public class Camera : Component
	{
		//the first camera in the scene
		public static Camera main
		{
			get
			{
				// Any camera counts, unlike Unity, where Camera.main is the first enabled camera
				// tagged MainCamera.
				foreach (GameObject g in Engine.scene)
				{
					Camera camera = g.GetComponent<Camera>();
					if (camera != null)
						return camera;
				}
				return null;
			}
		}

		//a plain orthographic mapping: a unit a pixel, the camera's position at the screen's origin
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			return position - transform.position;
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return position + transform.position;
		}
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

		public static Vector3 left { get { return new Vector3(-1, 0, 0); } }

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}
	}

	public struct Quaternion
	{
		public static Quaternion identity;
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Input
	{
		public static Vector3 mousePosition;
	}

	public static class Screen
	{
		public static bool showCursor = true;
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		//max excluded
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public static class Application
	{
		public static int targetFrameRate;
		public static int loadedLevel;

		//there are no scenes here: keeps the level's number and empties the scene
		public static void LoadLevel(int index)
		{
			loadedLevel = index;
			Engine.scene.Clear();
		}
	}

	public static class Resources
	{
		//the prefab in Resources/<path>.prefab, its component classes one a line; null where there is none
		public static Object Load(string path, Type type)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".prefab");
			if (!File.Exists(file))
				return null;
			GameObject prefab = new GameObject(Path.GetFileName(path));
			Engine.scene.Remove(prefab);
			foreach (string line in File.ReadAllLines(file))
				prefab.AddComponent(Type.GetType(line));
			return prefab;
		}
	}
}
