// Stand-in for the runtime library of one of the engine's script languages, which is not served on
// NuGet: UnityScript's dynamic Array.
using System;
using System.Collections;

namespace UnityScript.Lang
{
	/// <summary>A growable list of any values.</summary>
	public class Array
	{
		readonly ArrayList items;
		public Array() { items = new ArrayList(); }
		public Array(params object[] values) { items = new ArrayList(values); }
		public Array(Array other) { items = new ArrayList(other.items); }
		public int length { get { return items.Count; } }
		public object this[int index] { get { return items[index]; } set { items[index] = value; } }
		public int Push(object value) { items.Add(value); return items.Count; }
		public void RemoveAt(int index) { items.RemoveAt(index); }
		public System.Array ToBuiltin(Type type)
		{
			var result = System.Array.CreateInstance(type, items.Count);
			for (int i = 0; i < items.Count; i++) result.SetValue(Convert.ChangeType(items[i], type), i);
			return result;
		}
	}
}
