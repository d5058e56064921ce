// Plain stand-in for the Unity engine (not rebuilt): only the members the scripts call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public static T Instantiate<T>(T original) where T : Component
		{
			// Unlike Unity, the clone is always active, gets Awake and OnEnable even from an
			// inactive original, and has no "(Clone)" name.
			var g = new GameObject { tag = original.gameObject.tag };
			g.Attach(original.gameObject.components.Select(c => c.MemberwiseClone()));
			g.SendMessage("Awake");
			g.SendMessage("OnEnable");
			return g.GetComponent<T>();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string name { get => gameObject.name; set => gameObject.name = value; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public T GetComponentInParent<T>() where T : class => GetComponent<T>() ?? transform.parent?.GetComponentInParent<T>();
	}

	public class Behaviour : Component { public bool enabled = true; }

	public class MonoBehaviour : Behaviour
	{
		public static List<Action> invokes = new();

		public void InvokeRepeating(string method, float time, float repeatRate)
		{
			float next = Time.time + time;
			invokes.Add(() => { if (Time.time >= next) { next += repeatRate; gameObject.SendMessage(method); } });
		}
	}

	public class GameObject : Object
	{
		public static List<GameObject> all = new();
		public List<Component> components;
		public string name, tag;
		public bool activeSelf = true;
		public Transform transform => GetComponent<Transform>();
		/// <summary>
		/// Ignores the type and adds only a Transform, where Unity also adds mesh, renderer and
		/// collider.
		/// </summary>
		public static GameObject CreatePrimitive(PrimitiveType type) => new GameObject();
		public bool CompareTag(string tag) => this.tag == tag;
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public GameObject(string name = null, params Type[] components)
		{
			this.name = name;
			all.Add(this);
			Attach(components.Prepend(typeof(Transform)).Select(type => Activator.CreateInstance(type)));
		}

		public void Attach(IEnumerable<object> added) => components = added.Cast<Component>().Select(c => { c.gameObject = this; return c; }).ToList();

		public void SetActive(bool value)
		{
			if (value != activeSelf) SendMessage((activeSelf = value) ? "OnEnable" : "OnDisable");
		}

		public void SendMessage(string method, object arg = null, bool enabledOnly = false)
		{
			// A missing method is skipped silently, where Unity's default logs an error.
			foreach (var c in components)
				if (!enabledOnly || c is Behaviour { enabled: true })
					c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, arg == null ? null : new[] { arg });
		}
	}

	public class Transform : Component
	{
		Vector3 local;
		Transform up;
		public Vector3 localScale = new(1, 1, 1);
		public Vector3 position { get => local + (up?.position ?? default); set => local = value - (up?.position ?? default); }
		public Transform parent { get => up; set { var world = position; up = value; position = world; } }
	}

	public record struct Vector3(float x, float y, float z)
	{
		public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
		public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
		public static float Distance(Vector3 a, Vector3 b) { var d = a - b; return MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z); }
	}

	public struct Quaternion { public static Quaternion identity; }
	public enum PrimitiveType { Sphere }
	public class Camera : Behaviour { public static Camera main; }
	public class Collider : Component { }
	public class AudioClip : Object { }
	public class AudioSource : Behaviour { public List<AudioClip> played = new(); public void PlayOneShot(AudioClip clip) => played.Add(clip); }
	public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
	public static class Time { public static float time, deltaTime; }
	public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }

	public static class Random
	{
		static System.Random random = new();
		public static int Range(int min, int max) => random.Next(min, max);
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
		public static Vector3 insideUnitSphere { get { Vector3 v = new(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f)); return Vector3.Distance(v, default) > 1 ? insideUnitSphere : v; } }
	}
}
