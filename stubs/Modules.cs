// Stand-in for Unity's input, time, log, physics, audio and rendering members that the game calls
// (UnityEngine is not to be had here). The host sets the input; a pressed key or button lasts a frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { None, UpArrow, DownArrow }

	public static class Input
	{
		public static Vector3 mousePosition, acceleration;
		public static KeyCode keyDown;
		public static bool mouseDown, mouseUp;

		public static bool GetKeyDown(KeyCode key) => key == keyDown;
		public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
		public static bool GetMouseButtonUp(int button) => button == 0 && mouseUp;

		internal static void NextFrame()
		{
			keyDown = KeyCode.None;
			mouseDown = mouseUp = false;
		}
	}

	public static class Time
	{
		public static float deltaTime = 1 / 60f;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	// Switched off, a collider leaves the trigger boxes that hold it; on again, it enters anew.
	public class Collider : Component
	{
		bool on = true;
		internal int offAt;
		public bool isTrigger;

		public bool enabled
		{
			get => on;
			set { if (!value) offAt = Engine.step; on = value; }
		}
	}

	// A trigger box is axis-aligned, centred on its object.
	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		internal readonly Dictionary<Collider, int> seenAt = new();

		internal bool Holds(Vector3 p)
		{
			var d = p - transform.position;
			return Math.Abs(d.x) <= size.x / 2 && Math.Abs(d.y) <= size.y / 2 && Math.Abs(d.z) <= size.z / 2;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 force;

		public void AddForce(float x, float y, float z) => force += new Vector3(x, y, z);
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying;

		public void Play() => isPlaying = true;
	}

	public class Material : Object { }

	public class Renderer : Component
	{
		public Material material;
	}
}

namespace UnityEngine.EventSystems
{
	class EventSystem { }
}

namespace UnityEngine.UI
{
	class Text { }
}
