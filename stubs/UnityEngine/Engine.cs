// Stand-in only: Unity has no such API. The engine's frame loop, driven by hand: Step runs one
// frame, Reset empties the scene and the clock.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> routines = new List<Coroutine>();
		internal static readonly List<(MonoBehaviour owner, string method, double time, int frame)> invokes = new List<(MonoBehaviour, string, double, int)>();
		internal static readonly List<(Object obj, double time)> doomed = new List<(Object, double)>();
		internal static double time;
		internal static int frame;
		const double Tolerance = 1e-6;

		/// <summary>
		/// One frame of the given length: pending Starts, Updates, due Invokes and coroutines,
		/// then pending Destroys.
		/// </summary>
		public static void Step(float seconds)
		{
			time += seconds;
			frame++;
			MonoBehaviour[] live = Live().OfType<MonoBehaviour>().ToArray();
			foreach (MonoBehaviour b in live)
				if (!b.started && b.Live)
				{
					b.started = true;
					b.Call("Start");
				}
			foreach (MonoBehaviour b in live)
				if (b.started && b.Live)
					b.Call("Update");
			foreach (var call in invokes.ToArray())
				if (call.frame < frame && call.time <= time + Tolerance)
				{
					invokes.Remove(call);
					if (call.owner != null)
						call.owner.Call(call.method);
				}
			foreach (Coroutine c in routines.ToArray())
				if (c.owner == null || !c.owner.gameObject.activeInHierarchy)
					routines.Remove(c);
				else if (c.wakeFrame <= frame && c.wakeTime <= time + Tolerance && !c.Advance())
					routines.Remove(c);
			foreach (var d in doomed.ToArray())
				if (d.time <= time + Tolerance)
				{
					doomed.Remove(d);
					Object.Remove(d.obj);
				}
		}

		/// <summary>Empties the scene and the clock.</summary>
		public static void Reset()
		{
			foreach (GameObject o in objects.ToArray())
				Object.Remove(o);
			routines.Clear();
			invokes.Clear();
			doomed.Clear();
			time = 0;
			frame = 0;
			Application.loadedLevelName = null;
		}

		/// <summary>The components of the active objects, enabled behaviours only.</summary>
		internal static IEnumerable<Component> Live()
		{
			return objects.ToArray().Where(o => o.activeInHierarchy).SelectMany(o => o.components.ToArray())
				.Where(c => !(c is Behaviour b) || b.enabled);
		}
	}
}
