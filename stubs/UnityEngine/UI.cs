// Stand-in for the Unity engine's UI: buttons, texts, images, input fields and the events they fire.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public delegate void UnityAction<T0>(T0 arg0);

	public class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction>();

		public void AddListener(UnityAction call) { listeners.Add(call); }

		public void Invoke()
		{
			foreach (UnityAction listener in listeners.ToArray())
			{
				listener();
			}
		}
	}

	public class UnityEvent<T0>
	{
		readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();

		public void AddListener(UnityAction<T0> call) { listeners.Add(call); }

		public void RemoveAllListeners() { listeners.Clear(); }

		public void Invoke(T0 arg0)
		{
			foreach (UnityAction<T0> listener in listeners.ToArray())
			{
				listener(arg0);
			}
		}
	}
}

namespace UnityEngine.UI
{
	public class Button : Behaviour
	{
		public bool interactable = true;
		// The host invokes it when the button is pressed
		public UnityEvent onClick = new UnityEvent();
	}

	public class Text : Behaviour
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class InputField : Behaviour
	{
		public string text = "";
		// The host invokes it when typing ends
		public UnityEvent<string> onEndEdit = new UnityEvent<string>();
	}
}
