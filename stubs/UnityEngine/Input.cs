// Engine stand-in: the game engine is not available here. This file: keys, axes and touches, as
// the host feeds them frame by frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode
	{
		Space, Escape, Alpha2, A, B, D, R, S, W, UpArrow, DownArrow, LeftArrow, RightArrow
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum iPhoneTouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public Vector2 deltaPosition;
		public float deltaTime;
		public int tapCount;
		public TouchPhase phase;
	}

	public struct iPhoneTouch
	{
		public Vector2 position;
		public Vector2 deltaPosition;
		public float deltaTime;
		public iPhoneTouchPhase phase;
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), heldLast = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
		static readonly Queue<Touch[]> touchFrames = new Queue<Touch[]>();
		static Touch[] current = new Touch[0];

		/// <summary>Host: a key goes down or up; it counts from the next frame.</summary>
		public static void SetKey(KeyCode key, bool isDown) { if (isDown) held.Add(key); else held.Remove(key); }
		/// <summary>Host: the touches of the coming frames, one array a frame.</summary>
		public static void QueueTouches(Touch[] frame) { touchFrames.Enqueue(frame); }

		internal static void BeginFrame()
		{
			down.Clear();
			foreach (var k in held) if (!heldLast.Contains(k)) down.Add(k);
			heldLast.Clear();
			heldLast.UnionWith(held);
			current = touchFrames.Count > 0 ? touchFrames.Dequeue() : new Touch[0];
		}

		public static KeyCode KeyOf(string name)
		{
			switch (name.ToLowerInvariant())
			{
				case "space": return KeyCode.Space;
				case "escape": return KeyCode.Escape;
				case "2": return KeyCode.Alpha2;
				case "up": return KeyCode.UpArrow;
				case "down": return KeyCode.DownArrow;
				case "left": return KeyCode.LeftArrow;
				case "right": return KeyCode.RightArrow;
			}
			KeyCode k;
			if (Enum.TryParse(name, true, out k)) return k;
			throw new ArgumentException("Unknown key " + name);
		}

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetKeyDown(string name) { return GetKeyDown(KeyOf(name)); }

		/// <summary>"Horizontal" from the left and right arrows or A and D, "Vertical" from the up
		/// and down arrows or W and S: -1, 0 or 1.</summary>
		public static float GetAxis(string axis)
		{
			bool h = axis == "Horizontal";
			if (!h && axis != "Vertical") throw new ArgumentException("Unknown axis " + axis);
			float v = 0;
			if (GetKey(h ? KeyCode.RightArrow : KeyCode.UpArrow) || GetKey(h ? KeyCode.D : KeyCode.W)) v += 1;
			if (GetKey(h ? KeyCode.LeftArrow : KeyCode.DownArrow) || GetKey(h ? KeyCode.A : KeyCode.S)) v -= 1;
			return v;
		}

		public static Touch[] touches { get { return (Touch[])current.Clone(); } }
		public static int touchCount { get { return current.Length; } }
		public static Touch GetTouch(int index) { return current[index]; }
	}

	/// <summary>The older name of the touch input.</summary>
	public static class iPhoneInput
	{
		public static int touchCount { get { return Input.touchCount; } }
		public static iPhoneTouch[] touches
		{
			get
			{
				return Array.ConvertAll(Input.touches, t => new iPhoneTouch
				{
					position = t.position, deltaPosition = t.deltaPosition,
					deltaTime = t.deltaTime, phase = (iPhoneTouchPhase)(int)t.phase
				});
			}
		}
	}
}
