// A plain stand-in for the Unity engine: only the members the scripts in src/ call, and the engine's frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class SerializeField : Attribute
	{
	}

	public struct Vector2
	{
		public float x, y;

		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public class Transform
	{
		public Vector3 localPosition;
	}

	public class GameObject
	{
		public string name;
		public Transform transform = new Transform();
		public MonoBehaviour[] scripts;

		public GameObject gameObject => this;

		public GameObject(string name, params MonoBehaviour[] scripts)
		{
			this.name = name;
			this.scripts = scripts;
			foreach (var script in scripts)
			{
				script.gameObject = this;
			}
		}

		public static GameObject Find(string name) => Engine.Scene.FirstOrDefault(o => o.name == name);
	}

	public class MonoBehaviour
	{
		public GameObject gameObject;
		internal bool started;

		public Transform transform => gameObject.transform;

		protected static GameObject Instantiate(GameObject original)
		{
			// Clones copy the started flag, so cloning a started script skips Start, unlike Unity,
			// which calls Start on each clone.
			var copy = new GameObject(original.name + "(Clone)", original.scripts.Select(s => (MonoBehaviour)s.MemberwiseClone()).ToArray());
			copy.transform.localPosition = original.transform.localPosition;
			Engine.Scene.Add(copy);
			return copy;
		}

		/// <summary>
		/// Removal is immediate here, unlike Unity, which destroys after the current frame's Update
		/// loop.
		/// </summary>
		protected static void Destroy(GameObject obj) => Engine.Scene.Remove(obj);

		internal void Call(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
	}

	// The scene, and its frame: Start once on each script before its first Update, then Update on all.
	public static class Engine
	{
		public static readonly List<GameObject> Scene = new List<GameObject>();

		public static void Frame()
		{
			var scripts = Scene.SelectMany(o => o.scripts).ToList();
			foreach (var script in scripts.Where(s => !s.started))
			{
				script.started = true;
				script.Call("Start");
			}
			foreach (var script in scripts)
			{
				script.Call("Update");
			}
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);

		public static void LogFormat(string format, params object[] args) => Console.WriteLine(format, args);
	}

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
	}

	public static class Input
	{
		public static Touch[] touches = new Touch[0];

		public static int touchCount => touches.Length;
	}

	// One fixed orthographic camera at the origin: 1920x1080 pixels showing 10 units of height.
	public class Camera
	{
		public static Camera main = new Camera();

		public Vector3 ScreenToWorldPoint(Vector3 position) => new Vector3((position.x - 960f) * 10f / 1080f, (position.y - 540f) * 10f / 1080f, position.z);
	}
}

namespace UnityEngine.UI
{
	public class Text
	{
		public string text;
	}
}
