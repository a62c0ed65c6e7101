// Stand-in for the Unity engine: game objects, components and behaviours, with Unity's rules for when a
// behaviour is live (enabled, on an object that is active with all its parents).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject
	{
		public string name;
		/// <summary>
		/// Any tag is accepted here, unlike Unity, which throws on a tag that is not defined.
		/// </summary>
		public string tag = "Untagged";
		public bool activeSelf = true;
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			Host.objects.Add(this);
			transform = AddComponent<Transform>();
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
			Host.Refresh();
		}

		public T GetComponent<T>()
		{
			foreach (Component component in components)
			{
				if (component is T found)
				{
					return found;
				}
			}
			return default(T);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			// Awake is never called in this stub, unlike Unity, which calls it on adding a
			// behaviour to an active object.
			if (component is Behaviour behaviour)
			{
				Host.behaviours.Add(behaviour);
			}
			Host.Refresh();
			return component;
		}

		// An active object of that name, else null
		public static GameObject Find(string name)
		{
			return Host.objects.Find(o => o.name == name && o.activeInHierarchy);
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string name { get { return gameObject.name; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		// Itself, then its children, depth first
		public T GetComponentInChildren<T>()
		{
			T found = GetComponent<T>();
			// Inactive objects are searched too, unlike Unity, which skips them by default.
			for (int i = 0; found == null && i < transform.children.Count; i++)
			{
				found = transform.children[i].GetComponentInChildren<T>();
			}
			return found;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				Host.Refresh();
			}
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool wasLive;
		internal bool started;

		public bool enabled
		{
			get { return isEnabled; }
			set { isEnabled = value; Host.Refresh(); }
		}

		internal bool live { get { return isEnabled && gameObject.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		// Runs the named IEnumerator method of this behaviour at once, up to its first yield
		public Coroutine StartCoroutine(string methodName)
		{
			var routine = (System.Collections.IEnumerator)Host.Call(this, methodName);
			var coroutine = new Coroutine { owner = this, routine = routine };
			Host.Step(coroutine);
			return coroutine;
		}
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal System.Collections.IEnumerator routine;
		internal double wakeTime;
		internal bool stopped;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class WaitForEndOfFrame
	{
	}
}
