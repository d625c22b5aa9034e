// A plain stand-in for the Unity engine, a host these machines lack: only the members that the
// scripts call, plus the scene, input, load and quit state that a host (the example, a test) uses.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
		public override string ToString() { return string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction * (1 / (float)Math.Sqrt(Vector3.Dot(direction, direction))); }
	}

	public struct RaycastHit { public Collider collider; }

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	// Colours only tint what the engine draws, and the stand-in draws nothing.
	public struct Color { public static Color grey; }

	public class GameObject
	{
		// The loaded scene's objects.
		public static List<GameObject> scene = new List<GameObject>();
		public string name;
		public bool active = true;
		List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
			AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
				if (component is T) return (T)component;
			return null;
		}

		public Transform transform { get { return GetComponent<Transform>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public void SetActive(bool value) { active = value; }

		// Calls the method of that name, private ones too, on each enabled behaviour of an active object.
		public void SendMessage(string methodName)
		{
			foreach (Component component in components.ToArray())
			{
				MonoBehaviour behaviour = component as MonoBehaviour;
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (active && behaviour != null && behaviour.enabled && method != null) method.Invoke(component, null);
			}
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
	}

	public class MonoBehaviour : Component { public bool enabled = true; }
	public class Collider : Component { public float radius = 0.5f; }
	public class AudioSource : Component { public float volume = 1; }
	public class GUIStyle { }

	public class Transform : Component
	{
		public Vector3 position;
		// Degrees, turned about z, then x, then y. Rotate adds to them: the engine's turn for the
		// turns about one axis that the scripts make.
		public Vector3 eulerAngles;

		public void Rotate(float x, float y, float z) { eulerAngles = eulerAngles + new Vector3(x, y, z); }

		// Moves along the object's own axes.
		public void Translate(float x, float y, float z)
		{
			position = position + Turn(Turn(Turn(new Vector3(x, y, z), eulerAngles.z, 0, 1), eulerAngles.x, 1, 2), eulerAngles.y, 2, 0);
		}

		static Vector3 Turn(Vector3 v, float degrees, int from, int to)
		{
			double r = degrees * Math.PI / 180;
			float[] p = { v.x, v.y, v.z };
			float f = p[from], t = p[to];
			p[from] = (float)(f * Math.Cos(r) - t * Math.Sin(r));
			p[to] = (float)(f * Math.Sin(r) + t * Math.Cos(r));
			return new Vector3(p[0], p[1], p[2]);
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public void MovePosition(Vector3 position) { transform.position = position; }
	}

	// At its object's position, looking along world z; its focal length is the screen's height in pixels.
	// The camera made last is the main one.
	public class Camera : Component
	{
		public static Camera main;
		public Camera() { main = this; }

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			return transform.position + new Vector3(p.x - Screen.width / 2f, p.y - Screen.height / 2f, Screen.height) * (p.z / Screen.height);
		}

		public Ray ScreenPointToRay(Vector3 p)
		{
			return new Ray(transform.position, ScreenToWorldPoint(new Vector3(p.x, p.y, 1)) - transform.position);
		}
	}

	public static class Physics
	{
		// Colliders are spheres about their object: the nearest that the ray enters within the distance is hit.
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance)
		{
			hit = new RaycastHit();
			foreach (GameObject g in GameObject.scene)
			{
				Collider c = g.GetComponent<Collider>();
				if (!g.active || c == null) continue;
				Vector3 o = g.transform.position - ray.origin;
				float along = Vector3.Dot(o, ray.direction);
				float inside = c.radius * c.radius - Vector3.Dot(o, o) + along * along;
				float enter = along - (float)Math.Sqrt(inside);
				if (inside >= 0 && enter >= 0 && enter <= distance)
				{
					distance = enter;
					hit.collider = c;
				}
			}
			return hit.collider != null;
		}
	}

	public static class Input
	{
		// The mouse in pixels from the bottom left, and the left button: set by the host.
		public static Vector3 mousePosition;
		public static bool leftButton;
		public static bool GetMouseButton(int button) { return button == 0 && leftButton; }
	}

	public static class GUI
	{
		public static Color color;

		// True while the left button is held over the rect, whose y counts from the top.
		public static bool RepeatButton(Rect r, string text, GUIStyle style)
		{
			Vector3 m = Input.mousePosition;
			float y = Screen.height - m.y;
			return Input.GetMouseButton(0) && m.x >= r.x && m.x < r.x + r.width && y >= r.y && y < r.y + r.height;
		}
	}

	// The host's one OnGUI call a frame is the repaint.
	public class Event { public static Event current = new Event(); public EventType type; }
	public enum EventType { Repaint }

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max) { return Math.Max(min, Math.Min(max, value)); }
		public static int RoundToInt(float f) { return (int)Math.Round(f); }
	}

	public static class Application
	{
		public static int loadedLevel;
		// For the host: the scene to build next (-1 for none), and whether the game has quit.
		public static int levelToLoad = -1;
		public static bool quitting;

		public static void LoadLevel(int index)
		{
			GameObject.scene.Clear();
			loadedLevel = levelToLoad = index;
		}

		public static void Quit() { quitting = true; }
	}

	public static class QualitySettings
	{
		static int level;
		public static void SetQualityLevel(int index) { level = index; }
		public static int GetQualityLevel() { return level; }
	}

	public static class AudioListener { public static float volume = 1; }
	public static class Screen { public static int width = 800, height = 600; }
	public static class Time { public static float deltaTime = 0.02f; }
}
