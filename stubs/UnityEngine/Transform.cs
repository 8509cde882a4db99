// Engine stand-in: the game engine is not available here. This file: Transform, the position,
// rotation, scale and parent of a game object.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		Vector3 localPos;
		Quaternion localRot = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		Transform parentT;
		readonly List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get { return parentT; }
			set
			{
				// Keeps the world position and rotation, as the engine does.
				Vector3 p = position; Quaternion r = rotation;
				// Unlike the engine, which also keeps the world scale by changing localScale, this
				// stub leaves localScale as it was, so moving under a scaled parent changes the
				// object's world size.
				SetParentLocal(value);
				position = p; rotation = r;
			}
		}
		internal void SetParentLocal(Transform value)
		{
			if ((object)parentT != null) parentT.children.Remove(this);
			parentT = value;
			if ((object)value != null) value.children.Add(this);
		}
		internal void CopyLocal(Transform t) { localPos = t.localPos; localRot = t.localRot; localScale = t.localScale; }

		public Transform root { get { Transform t = this; while ((object)t.parentT != null) t = t.parentT; return t; } }
		internal List<Transform> Children() { return new List<Transform>(children); }
		public IEnumerator GetEnumerator() { return Children().GetEnumerator(); }
		internal IEnumerable<GameObject> Hierarchy()
		{
			yield return gameObject;
			foreach (var c in Children()) foreach (var g in c.Hierarchy()) yield return g;
		}

		/// <summary>The child of that name, or a path of names separated by '/'.</summary>
		public Transform Find(string path)
		{
			Transform t = this;
			foreach (var part in path.Split('/'))
			{
				Transform next = null;
				foreach (var c in t.children) if (!c.gameObject.destroyed && c.name == part) { next = c; break; }
				if (next == null) return null;
				t = next;
			}
			return t;
		}

		public Vector3 lossyScale
		{
			// Multiplies scales axis by axis and ignores rotation, whereas the engine derives
			// lossyScale from the whole world matrix, so the two differ for a rotated child under
			// a parent scaled unevenly.
			get { return parentT == null ? localScale : Vector3.Scale(parentT.lossyScale, localScale); }
		}
		public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
		public Quaternion localRotation { get { return localRot; } set { localRot = value; } }
		public Vector3 position
		{
			get { return parentT == null ? localPos : parentT.TransformPoint(localPos); }
			set { localPos = parentT == null ? value : parentT.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get { return parentT == null ? localRot : parentT.rotation * localRot; }
			set { localRot = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 s = lossyScale, l = Quaternion.Inverse(rotation) * (p - position);
			return new Vector3(s.x == 0 ? 0 : l.x / s.x, s.y == 0 ? 0 : l.y / s.y, s.z == 0 ? 0 : l.z / s.z);
		}
		public Vector3 TransformDirection(Vector3 d) { return rotation * d; }

		public void Translate(Vector3 t) { Translate(t, Space.Self); }
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z), Space.Self); }
		public void Translate(Vector3 t, Space space) { position += space == Space.Self ? rotation * t : t; }

		public void Rotate(float x, float y, float z) { Rotate(x, y, z, Space.Self); }
		public void Rotate(float x, float y, float z, Space space)
		{
			Quaternion q = Quaternion.Euler(x, y, z);
			if (space == Space.Self) localRot = localRot * q;
			else rotation = q * rotation;
		}

		public void LookAt(Transform target) { LookAt(target.position); }
		public void LookAt(Vector3 point) { rotation = Quaternion.LookRotation(point - position); }
	}
}
