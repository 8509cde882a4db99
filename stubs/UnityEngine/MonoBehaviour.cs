// Engine stand-in: the game engine is not available here. This file: scripts, with Invoke and
// coroutines (WaitForSeconds, WWW and nested coroutines), driven by the frame loop in Engine.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal float waitUntil = float.MinValue;
		internal WWW waitWww;
		internal Coroutine waitFor;
		internal bool done;
		internal int steppedFrame = -1;
		internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; stack.Push(routine); }

		/// <summary>Runs the routine up to its next yield. A new wait is read from what it yields.</summary>
		internal void Step()
		{
			if (steppedFrame == Time.frameCount) return;
			steppedFrame = Time.frameCount;
			while (!done)
			{
				if (waitWww != null && !waitWww.isDone) return;
				if (waitFor != null && !waitFor.done) return;
				if (Time.time < waitUntil) return;
				waitWww = null; waitFor = null; waitUntil = float.MinValue;
				IEnumerator top = stack.Peek();
				if (!top.MoveNext())
				{
					stack.Pop();
					if (stack.Count == 0) done = true;
					continue;
				}
				object y = top.Current;
				if (y is WaitForSeconds) { waitUntil = Time.time + ((WaitForSeconds)y).seconds; return; }
				if (y is WWW) { waitWww = (WWW)y; continue; }
				if (y is Coroutine) { waitFor = (Coroutine)y; continue; }
				if (y is IEnumerator) { stack.Push((IEnumerator)y); continue; }
				return; // null or anything else: the next frame
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		internal readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal readonly List<Invocation> invokes = new List<Invocation>();

		internal class Invocation { public string method; public float at; public float repeat = -1; }

		public static void print(object message) { Debug.Log(message); }

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var c = new Coroutine(this, routine);
			coroutines.Add(c);
			if ((object)gameObject == null) Engine.Detached(this);
			c.Step();
			return c;
		}
		public Coroutine StartCoroutine_Auto(IEnumerator routine) { return StartCoroutine(routine); }

		public void Invoke(string methodName, float time)
		{
			invokes.Add(new Invocation { method = methodName, at = Time.time + time });
		}
		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			invokes.Add(new Invocation { method = methodName, at = Time.time + time, repeat = repeatRate });
		}
		public bool IsInvoking(string methodName) { return invokes.Exists(i => i.method == methodName); }

		/// <summary>Runs the invokes that are due and steps the coroutines, once a frame.</summary>
		internal void Tick()
		{
			foreach (var i in invokes.ToArray())
			{
				if (Time.time < i.at || !invokes.Contains(i)) continue;
				if (i.repeat >= 0) i.at += Math.Max(i.repeat, 1e-4f); else invokes.Remove(i);
				Engine.Call(this, i.method, null);
			}
			foreach (var c in coroutines.ToArray()) c.Step();
			coroutines.RemoveAll(c => c.done);
		}
	}
}
