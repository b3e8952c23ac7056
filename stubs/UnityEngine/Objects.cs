// Stand-in for the Unity engine: objects, components and scripts, with the members that the game calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>A copy named "name(Clone)" with copies of its components, at the given position.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.SetActive(source.activeSelf);
			foreach (Component component in source.components.Skip(1))
				copy.components.Add(component.CopyFor(copy));
			copy.transform.position = position;
			return copy;
		}

		/// <summary>The active objects of the scene that are T, or whose components are.</summary>
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return Engine.scene.Where(obj => obj.activeSelf)
				.SelectMany(obj => new Object[] { obj }.Concat(obj.components)).OfType<T>().ToArray();
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public Transform transform
		{
			get { return (Transform)components[0]; }
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public void SetActive(bool value)
		{
			active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>This stand-in has no hierarchy: an object is its own only child.</summary>
		public T GetComponentInChildren<T>()
		{
			return GetComponent<T>();
		}

		public static GameObject Find(string name)
		{
			return Engine.scene.FirstOrDefault(obj => obj.active && obj.name == name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public Component GetComponent(Type type)
		{
			return gameObject.components.FirstOrDefault(type.IsInstanceOfType);
		}

		public T GetComponentInChildren<T>()
		{
			return gameObject.GetComponentInChildren<T>();
		}

		internal virtual Component CopyFor(GameObject owner)
		{
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class Transform : Component
	{
		/// <summary>With no hierarchy, the local position is the position.</summary>
		public Vector3 position;

		public Vector3 localPosition
		{
			get { return position; }
			set { position = value; }
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		List<(string method, double due, float rate)> invokes = new List<(string, double, float)>();

		/// <summary>Calls the method in time seconds of scaled time.</summary>
		public void Invoke(string methodName, float time)
		{
			InvokeRepeating(methodName, time, 0);
		}

		/// <summary>Calls the method in time seconds of scaled time, then every repeatRate seconds.</summary>
		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			invokes.Add((methodName, Engine.clock + time, repeatRate));
		}

		/// <summary>Whether a call of the method is waiting.</summary>
		public bool IsInvoking(string methodName)
		{
			return invokes.Exists(call => call.method == methodName);
		}

		internal void RunInvokes()
		{
			foreach (var call in invokes.ToArray())
				if (call.due <= Engine.clock + 1e-6)
				{
					invokes.Remove(call);
					if (call.rate > 0)
						invokes.Add((call.method, call.due + call.rate, call.rate));
					Engine.Send(this, call.method);
				}
		}

		internal override Component CopyFor(GameObject owner)
		{
			MonoBehaviour copy = (MonoBehaviour)base.CopyFor(owner);
			copy.awoken = copy.started = false;
			copy.invokes = new List<(string, double, float)>();
			return copy;
		}
	}
}
