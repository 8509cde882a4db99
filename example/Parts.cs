// What the levels' objects are made of here: the art is not in the files, so every texture is a
// blank placeholder named after the field it fills, and every GUI style is named after its field.
using System.Reflection;
using UnityEngine;

public static class Parts
{
	public static Texture2D Tex(string name) { return new Texture2D(64, 64) { name = name }; }

	public static Texture2D[] Digits(string set)
	{
		var digits = new Texture2D[10];
		for (int i = 0; i < 10; i++) digits[i] = Tex(set + i);
		return digits;
	}

	/// <summary>Fills the script's empty public style, skin and texture fields.</summary>
	public static T Fill<T>(T script) where T : Component
	{
		foreach (var f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			if (f.GetValue(script) != null) continue;
			if (f.FieldType == typeof(GUIStyle)) f.SetValue(script, new GUIStyle(f.Name));
			else if (f.FieldType == typeof(GUISkin)) f.SetValue(script, new GUISkin { name = f.Name });
			else if (f.FieldType == typeof(Texture) || f.FieldType == typeof(Texture2D)) f.SetValue(script, Tex(f.Name));
		}
		return script;
	}
}
