// Stand-in for UnityEngine.MonoBehaviour, Coroutine and WaitForSeconds: the script lifecycle and
// messages, called by name as Unity does (private methods too).
using System;
using System.Collections;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		bool awake, onEnableDone;
		internal bool started;

		internal bool Live { get { return this != null && enabled && gameObject.activeInHierarchy; } }

		public static void print(object message)
		{
			Debug.Log(message);
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var c = new Coroutine { owner = this, routine = routine };
			if (c.Advance())
				Engine.routines.Add(c);
			return c;
		}

		public Coroutine StartCoroutine(string methodName, object value = null)
		{
			Call(methodName, value);
			return null;
		}

		/// <summary>Calls the method after time seconds, never before the next frame.</summary>
		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add((this, methodName, Engine.time + time, Engine.frame));
		}

		internal void Refresh(bool on)
		{
			if (!on)
			{
				onEnableDone = false;
				return;
			}
			if (!awake)
			{
				awake = true;
				Call("Awake");
			}
			if (enabled && !onEnableDone)
			{
				onEnableDone = true;
				Call("OnEnable");
			}
		}

		/// <summary>
		/// Calls the method of that name taking no or one parameter, if there is one; a method
		/// returning IEnumerator runs as a coroutine. An exception is logged, as Unity does.
		/// </summary>
		internal bool Call(string methodName, object value = null)
		{
			MethodInfo m = null;
			for (Type t = GetType(); m == null && t != null; t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == methodName && x.GetParameters().Length <= 1);
			if (m == null)
				return false;
			try
			{
				object result = m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
				if (result is IEnumerator routine)
					StartCoroutine(routine);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException);
			}
			return true;
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal double wakeTime;
		internal int wakeFrame;

		/// <summary>Runs to the next yield; false once the routine has ended.</summary>
		internal bool Advance()
		{
			try
			{
				if (!routine.MoveNext())
					return false;
			}
			catch (Exception e)
			{
				Debug.LogError(e);
				return false;
			}
			wakeTime = Engine.time + (routine.Current is WaitForSeconds w ? w.seconds : 0);
			wakeFrame = Engine.frame + 1;
			return true;
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
