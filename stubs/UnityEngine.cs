// A plain stand-in for the Unity engine, which these machines lack: only the members that the game's
// scripts call, a scene as a list of objects, spheres for colliders and no renderer. Engine.Frame is
// the host's loop, one call a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// Only a null reference gives false here, unlike Unity, which also gives false for a
		/// destroyed object.
		/// </summary>
		public static implicit operator bool(Object o) => (object)o != null;
	}

	public class GameObject : Object
	{
		public static List<GameObject> scene = new List<GameObject>();
		public string name, tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); scene.Add(this); }
		public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
		public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);
		public static GameObject Find(string name) => scene.Find(g => g.name == name);
		/// <summary>
		/// An undefined tag gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) => scene.Find(g => g.tag == tag);
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Light light => GetComponent<Light>();
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
		public Vector3 eulerAngles => rotation.eulerAngles;

		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			float m = d.magnitude;
			if (m > 0) rotation = Quaternion.Euler(-MathF.Asin(d.y / m) * 180 / MathF.PI, MathF.Atan2(d.x, d.z) * 180 / MathF.PI, 0);
		}
	}

	public class Behaviour : Component { public bool enabled = true; }
	public class Light : Behaviour { public float intensity; }
	public class GUITexture : Behaviour { public Rect pixelInset; }
	public class GUIText : Behaviour { public string text; }
	public class Collider : Component { public float radius = 0.5f; }

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		internal IEnumerator routine;
		float wake;

		internal object Send(string message)
		{
			var m = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m?.Invoke(this, null);
		}

		internal void Resume()
		{
			if (routine == null || Time.time < wake) return;
			if (!routine.MoveNext()) routine = null;
			else if (routine.Current is WaitForSeconds w) wake = Time.time + w.seconds;
		}
	}

	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Engine
	{
		public static void Frame(float deltaTime = 0.02f)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			var all = GameObject.scene.SelectMany(g => g.components).OfType<MonoBehaviour>().Where(b => b.enabled).ToList();
			foreach (var b in all.Where(b => !b.started))
			{
				b.started = true;
				b.Send("Start");
				b.routine = b.Send("Main") as IEnumerator;
				b.Resume();
			}
			foreach (var b in all) b.Send("Update");
			foreach (var b in all) b.Resume();
			foreach (var b in all) b.Send("LateUpdate");
			foreach (var b in all) b.Send("OnGUI");
		}
	}

	public static class Time { public static float time, deltaTime; }
	public static class Screen { public static int width = 960, height = 480; }

	public static class Application
	{
		public static int loadedLevel;

		/// <summary>
		/// Unlike Unity, which replaces the scene with the level's objects, this stub only records
		/// the index and empties the scene at once.
		/// </summary>
		public static void LoadLevel(int index)
		{
			loadedLevel = index;
			Console.WriteLine("Loaded level " + index);
			GameObject.scene.Clear();
		}
	}

	public struct RaycastHit { public Collider collider; public Vector3 point; }

	public static class Physics
	{
		/// <summary>
		/// Only sphere colliders are tested, each with its radius around its object's position; the
		/// nearest entry point within the segment wins.
		/// </summary>
		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hit)
		{
			hit = new RaycastHit();
			Vector3 d = end - start;
			float nearest = 1, a = Vector3.Dot(d, d);
			foreach (var g in GameObject.scene)
			{
				var c = g.GetComponent<Collider>();
				if (c == null) continue;
				Vector3 m = start - g.transform.position;
				float b = Vector3.Dot(m, d), disc = b * b - a * (Vector3.Dot(m, m) - c.radius * c.radius);
				float t = (-b - MathF.Sqrt(disc)) / a;
				if (t >= 0 && t <= nearest) { nearest = t; hit.collider = c; hit.point = start + d * t; }
			}
			return hit.collider != null;
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 back => new Vector3(0, 0, -1);
		public float magnitude => MathF.Sqrt(Dot(this, this));
		public Vector3 normalized => magnitude > 0 ? this * (1 / magnitude) : this;
		public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Mathf.Clamp01(t);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
		public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
		public static Vector3 operator *(float f, Vector3 a) => a * f;
		public override string ToString() => string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z);
	}

	// Held as its Euler angles, which turn a vector about z, then x, then y, as the engine's do.
	public struct Quaternion
	{
		Vector3 euler;
		public static Quaternion Euler(float x, float y, float z) => new Quaternion { euler = new Vector3(x, y, z) };
		public Vector3 eulerAngles => new Vector3(Mathf.Repeat(euler.x), Mathf.Repeat(euler.y), Mathf.Repeat(euler.z));

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Vector3 e = q.euler * (MathF.PI / 180);
			float c = MathF.Cos(e.z), s = MathF.Sin(e.z);
			v = new Vector3(v.x * c - v.y * s, v.x * s + v.y * c, v.z);
			c = MathF.Cos(e.x); s = MathF.Sin(e.x);
			v = new Vector3(v.x, v.y * c - v.z * s, v.y * s + v.z * c);
			c = MathF.Cos(e.y); s = MathF.Sin(e.y);
			return new Vector3(v.x * c + v.z * s, v.y, v.z * c - v.x * s);
		}
	}

	public static class Mathf
	{
		public static float Abs(float f) => Math.Abs(f);
		public static float Clamp01(float t) => Math.Clamp(t, 0, 1);
		public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);
		internal static float Repeat(float angle) => angle - MathF.Floor(angle / 360) * 360;

		public static float LerpAngle(float a, float b, float t)
		{
			float delta = Repeat(b - a);
			return a + (delta > 180 ? delta - 360 : delta) * Clamp01(t);
		}
	}

	public static class Random
	{
		/// <summary>
		/// The result never reaches max, unlike Unity's float Range, which can return max.
		/// </summary>
		public static float Range(float min, float max) => min + (float)System.Random.Shared.NextDouble() * (max - min);
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Color { public static Color red; }
	public static class Debug { public static void DrawLine(Vector3 start, Vector3 end, Color color) { } }
}
