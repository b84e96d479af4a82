// Stand-in for the Unity engine's objects, components and player loop (UnityEngine is not to be had
// here): only what the game and its example host call, done plainly.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		public override string ToString() => name;
		/// <summary>
		/// Only a null check here; Unity's Object also counts a destroyed object as false.
		/// </summary>
		public static implicit operator bool(Object o) => o != null;
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public readonly Transform transform;
		readonly List<Component> components = new();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.all.Add(this);
		}

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			if (!value && activeInHierarchy)
			{
				foreach (MonoBehaviour b in transform.GetComponentsInChildren(typeof(MonoBehaviour), false))
					b.Call("OnDisable");
				foreach (Collider c in transform.GetComponentsInChildren(typeof(Collider), false))
					c.offAt = Engine.step;
			}
			activeSelf = value;
		}

		// Public List fields start empty, as Unity's serializer leaves them.
		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			foreach (var f in typeof(T).GetFields())
				if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>))
					f.SetValue(c, Activator.CreateInstance(f.FieldType));
			components.Add(c);
			return c;
		}

		public T[] GetComponents<T>() => components.OfType<T>().ToArray();
		public T GetComponent<T>() => GetComponents<T>().FirstOrDefault();
		public static GameObject Find(string name) => Engine.all.Find(o => o.name == name && o.activeInHierarchy);

		// Reaches private methods too, as Unity's SendMessage does.
		public void SendMessage(string method, object value = null)
		{
			// A component without the method is skipped silently; Unity's SendMessage, with its
			// default RequireReceiver option, logs an error when no component receives the
			// message.
			foreach (var b in GetComponents<MonoBehaviour>())
				b.Call(method, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag => gameObject.tag;
		public T GetComponent<T>() => gameObject.GetComponent<T>();

		public Component[] GetComponentsInChildren(Type type, bool includeInactive) =>
			Tree(transform).Where(t => includeInactive || t.gameObject.activeInHierarchy)
				.SelectMany(t => t.gameObject.GetComponents<Component>()).Where(type.IsInstanceOfType).ToArray();

		static IEnumerable<Transform> Tree(Transform t) => t.children.SelectMany(Tree).Prepend(t);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		internal void Call(string method, object value = null)
		{
			var m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length > 0 ? new[] { value } : null, null);
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		public Transform parent
		{
			get => parentTransform;
			set { parentTransform?.children.Remove(this); parentTransform = value; value?.children.Add(this); }
		}

		public Vector3 position
		{
			get => parent ? parent.position + parent.rotation * localPosition : localPosition;
			set => localPosition = parent ? Quaternion.Inverse(parent.rotation) * (value - parent.position) : value;
		}

		public Quaternion rotation
		{
			get => parent ? parent.rotation * localRotation : localRotation;
			set => localRotation = parent ? Quaternion.Inverse(parent.rotation) * value : value;
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			var q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}
	}

	// The player loop: Start, the physics step (trigger boxes), then Update, a frame of 1/60 s.
	public static class Engine
	{
		public static readonly List<GameObject> all = new();
		internal static int step;

		public static void Frame()
		{
			step++;
			var live = all.Where(o => o.activeInHierarchy).ToArray();
			foreach (var b in live.SelectMany(o => o.GetComponents<MonoBehaviour>()).Where(b => b.enabled && !b.started).ToArray())
			{
				b.started = true;
				b.Call("Start");
			}
			var colliders = live.SelectMany(o => o.GetComponents<Collider>()).Where(c => c.enabled).ToArray();
			foreach (var box in colliders.OfType<BoxCollider>().Where(b => b.isTrigger))
				foreach (var c in colliders.Where(c => !c.isTrigger && box.Holds(c.transform.position)))
				{
					if (!box.seenAt.TryGetValue(c, out int last) || last != step - 1 || Math.Max(box.offAt, c.offAt) >= last)
						box.gameObject.SendMessage("OnTriggerEnter", c);
					box.seenAt[c] = step;
				}
			foreach (var b in live.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<MonoBehaviour>()))
				if (b.enabled && b.started)
					b.Call("Update");
			Input.NextFrame();
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// The scenes in the build, by name: each builds its objects.
		public static readonly Dictionary<string, Action> scenes = new();

		/// <summary>
		/// Builds the scene at once, inside the call; Unity's LoadScene finishes the load in the
		/// next frame.
		/// </summary>
		public static void LoadScene(string name)
		{
			Engine.all.Clear();
			scenes[name]();
		}
	}
}
