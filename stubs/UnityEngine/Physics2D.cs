// Stand-in for the Unity engine's 2D physics. Nothing is simulated: bodies keep the velocity and torque
// they are given, and the host reports each contact between two objects through Contact.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float torque;

		public void AddTorque(float torque)
		{
			this.torque += torque;
		}
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
	}

	public class Collision2D
	{
		// The other object's collider
		public Collider2D collider;
	}

	public static class Physics2D
	{
		internal static readonly List<(Collider2D, Collider2D)> ignored = new List<(Collider2D, Collider2D)>();

		public static void IgnoreCollision(Collider2D collider1, Collider2D collider2)
		{
			ignored.Add((collider1, collider2));
		}

		// A collider that is activated again starts with no ignored pairs, so a ball used again in a later
		// innings meets the bat, wicket and boundaries afresh
		internal static void Forget(Collider2D collider)
		{
			ignored.RemoveAll(pair => pair.Item1 == collider || pair.Item2 == collider);
		}

		// Host side: a contact between two active objects. Sends OnTriggerEnter2D where either collider is a
		// trigger, else OnCollisionEnter2D, to the behaviours of both, disabled ones too. Returns false, and
		// sends nothing, where the pair is ignored or either object is not active.
		public static bool Contact(GameObject a, GameObject b)
		{
			Collider2D colliderA = a.GetComponent<Collider2D>(), colliderB = b.GetComponent<Collider2D>();
			if (!a.activeInHierarchy || !b.activeInHierarchy || ignored.Contains((colliderA, colliderB)) || ignored.Contains((colliderB, colliderA)))
			{
				return false;
			}
			bool trigger = colliderA.isTrigger || colliderB.isTrigger;
			Send(a, colliderB, trigger);
			Send(b, colliderA, trigger);
			return true;
		}

		static void Send(GameObject target, Collider2D other, bool trigger)
		{
			foreach (Component component in target.components.ToArray())
			{
				if (component is MonoBehaviour)
				{
					if (trigger)
					{
						Host.Call(component, "OnTriggerEnter2D", other);
					}
					else
					{
						Host.Call(component, "OnCollisionEnter2D", new Collision2D { collider = other });
					}
				}
			}
		}
	}
}
