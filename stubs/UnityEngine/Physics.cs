// Engine stand-in: the game engine is not available here. This file: colliders, rigidbodies
// moving by their velocity, overlap queries, and trigger and collision messages from overlaps.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		/// <summary>The world box around the collider.</summary>
		public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
		public Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
				{
					var r = t.GetComponent<Rigidbody>();
					if (r != null) return r;
				}
				return null;
			}
		}
		internal virtual bool Touches(Vector3 point, float radius)
		{
			Bounds b = bounds;
			Vector3 p = new Vector3(Mathf.Clamp(point.x, b.min.x, b.max.x), Mathf.Clamp(point.y, b.min.y, b.max.y), Mathf.Clamp(point.z, b.min.z, b.max.z));
			return (p - point).sqrMagnitude <= radius * radius;
		}
		internal virtual bool Overlaps(Collider other)
		{
			var s = other as SphereCollider;
			return s != null ? Touches(s.WorldCenter, s.WorldRadius) : bounds.Intersects(other.bounds);
		}
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
		internal Vector3 WorldCenter { get { return transform.position; } }
		internal float WorldRadius
		{
			get { Vector3 s = transform.lossyScale; return radius * Mathf.Abs(System.Math.Max(s.x, System.Math.Max(s.y, s.z))); }
		}
		public override Bounds bounds { get { float r = WorldRadius; return new Bounds(WorldCenter, new Vector3(r, r, r) * 2); } }
		internal override bool Touches(Vector3 point, float r) { return (WorldCenter - point).magnitude <= WorldRadius + r; }
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		public override Bounds bounds
		{
			// Rotation is ignored and there is no center offset, so the box stays axis-aligned on
			// the position, unlike Unity's BoxCollider.
			get { return new Bounds(transform.position, Vector3.Scale(size, transform.lossyScale) * 1); }
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;
	}

	public class Collision
	{
		public Collider collider { get; internal set; }
	}

	public static class Physics
	{
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		static List<Collider> Colliders()
		{
			var list = new List<Collider>();
			foreach (var go in Engine.Live())
				if (go.active)
					foreach (var c in go.components)
						if (c is Collider && ((Collider)c).enabled && !c.destroyed) list.Add((Collider)c);
			return list;
		}

		public static Collider[] OverlapSphere(Vector3 position, float radius)
		{
			return Colliders().FindAll(c => c.Touches(position, radius)).ToArray();
		}

		/// <summary>One physics step: rigidbodies move, then overlaps send their messages. As in the
		/// engine, a pair sends nothing unless one side has a rigidbody.</summary>
		internal static void Simulate()
		{
			foreach (var go in Engine.Live())
			{
				var r = go.rigidbody;
				// Bodies move only by their velocity; there is no gravity, drag or mass, unlike a
				// Unity Rigidbody.
				if (r != null && !r.isKinematic && go.active) go.transform.position += r.velocity * Time.deltaTime;
			}
			if (Time.deltaTime == 0) return;
			var all = Colliders();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider a = all[i], b = all[j];
					if (a.gameObject == b.gameObject) continue;
					Rigidbody ra = a.attachedRigidbody, rb = b.attachedRigidbody;
					if (ra == null && rb == null) continue;
					if (ra != null && ra == rb) continue;
					if (!a.Overlaps(b)) continue;
					now.Add((a, b));
				}
			// Only Enter and Stay for triggers and Enter for collisions are sent; no Exit or
			// OnCollisionStay message is ever sent, unlike Unity.
			foreach (var pair in now)
			{
				Collider a = pair.Item1, b = pair.Item2;
				if (a.destroyed || b.destroyed) continue;
				bool entered = !touching.Contains(pair);
				if (a.isTrigger || b.isTrigger)
				{
					string message = entered ? "OnTriggerEnter" : "OnTriggerStay";
					Send(a, message, b);
					Send(b, message, a);
				}
				else if (entered)
				{
					Send(a, "OnCollisionEnter", new Collision { collider = b });
					Send(b, "OnCollisionEnter", new Collision { collider = a });
				}
			}
			touching = now;
		}

		static void Send(Collider to, string message, object other)
		{
			if (to.destroyed) return;
			to.gameObject.Deliver(message, other);
			var r = to.attachedRigidbody;
			if (r != null && r.gameObject != to.gameObject) r.gameObject.Deliver(message, other);
		}
	}
}
