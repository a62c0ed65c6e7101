// Stand-in for the Unity engine: the player loop. The host (the example, the tests) builds a scene between
// BeginLoad and EndLoad, then runs frames of fixed game time: due coroutines, Start, Update, then the
// end-of-frame coroutines. No wall-clock waiting: game time only moves a frame at a time.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Host
	{
		public const double frameTime = 1.0 / 60.0;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Behaviour> behaviours = new List<Behaviour>();
		static readonly List<Coroutine> waiting = new List<Coroutine>();
		static readonly List<Coroutine> endOfFrame = new List<Coroutine>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static bool loading;
		internal static long frame;

		internal static double now { get { return frame * frameTime; } }

		// Every object of the loaded scene, in the order they were made
		public static IEnumerable<GameObject> scene { get { return objects; } }

		// Drops the scene that was loaded and holds back OnEnable until EndLoad, as a scene load does
		public static void BeginLoad()
		{
			objects.Clear();
			behaviours.Clear();
			waiting.Clear();
			endOfFrame.Clear();
			Physics2D.ignored.Clear();
			loading = true;
		}

		public static void EndLoad()
		{
			loading = false;
			Refresh();
		}

		// Calls OnEnable on each behaviour that has become live and OnDisable on each that no longer is, and
		// stops the coroutines of those whose object is no longer active
		internal static void Refresh()
		{
			if (loading)
			{
				return;
			}
			foreach (Behaviour behaviour in behaviours.ToArray())
			{
				bool live = behaviour.live;
				if (!behaviour.gameObject.activeInHierarchy)
				{
					StopCoroutines(behaviour);
				}
				if (live == behaviour.wasLive)
				{
					continue;
				}
				behaviour.wasLive = live;
				if (live && behaviour is Collider2D collider)
				{
					Physics2D.Forget(collider);
				}
				Call(behaviour, live ? "OnEnable" : "OnDisable");
			}
		}

		static void StopCoroutines(Behaviour owner)
		{
			foreach (List<Coroutine> list in new[] { waiting, endOfFrame })
			{
				foreach (Coroutine coroutine in list.FindAll(c => c.owner == owner))
				{
					coroutine.stopped = true;
					list.Remove(coroutine);
				}
			}
		}

		// Calls a method of a behaviour by name, private ones too; returns null where it has none
		internal static object Call(object target, string methodName, params object[] arguments)
		{
			var key = (target.GetType(), methodName);
			if (!methods.TryGetValue(key, out MethodInfo method))
			{
				methods[key] = method = key.Item1.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			}
			if (method == null)
			{
				return null;
			}
			try
			{
				return method.Invoke(target, method.GetParameters().Length == 0 ? null : arguments);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		// Runs a coroutine up to its next yield and puts it where that yield says
		internal static void Step(Coroutine coroutine)
		{
			if (!coroutine.routine.MoveNext() || coroutine.stopped)
			{
				return;
			}
			object yielded = coroutine.routine.Current;
			if (yielded is WaitForEndOfFrame)
			{
				endOfFrame.Add(coroutine);
				return;
			}
			var wait = yielded as WaitForSeconds;
			coroutine.wakeTime = now + (wait == null ? frameTime / 2 : wait.seconds);
			waiting.Add(coroutine);
		}

		// Runs one frame
		public static void Frame()
		{
			frame++;
			foreach (Coroutine coroutine in waiting.ToArray())
			{
				if (!coroutine.stopped && coroutine.wakeTime <= now + 1e-9)
				{
					waiting.Remove(coroutine);
					Step(coroutine);
				}
			}
			foreach (Behaviour behaviour in behaviours.ToArray())
			{
				if (behaviour.live && !behaviour.started)
				{
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			}
			foreach (Behaviour behaviour in behaviours.ToArray())
			{
				if (behaviour.live)
				{
					Call(behaviour, "Update");
				}
			}
			EndFrame();
		}

		// Runs the coroutines waiting for the end of the current frame
		public static void EndFrame()
		{
			while (endOfFrame.Count > 0)
			{
				Coroutine coroutine = endOfFrame[0];
				endOfFrame.RemoveAt(0);
				Step(coroutine);
			}
		}

		// Runs frames for that much game time
		public static void Run(float seconds)
		{
			for (long end = frame + (long)Math.Round(seconds / frameTime); frame < end;)
			{
				Frame();
			}
		}
	}
}
