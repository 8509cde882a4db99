// Engine stand-in: the game engine is not available here, and nothing is drawn. This file: the
// immediate-mode GUI, which records what each frame draws and answers the host's click and text.
// Windows keep an order: a click reaches the front window under it, and they are listed back to front.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIStyle
	{
		public string name = string.Empty;
		public GUIStyle(string name) { this.name = name; }
	}

	public class GUISkin : Object { }

	public static class GUI
	{
		public class Item
		{
			public string Kind, Name, Text;
			public Rect Rect;
			public override string ToString()
			{
				return Kind + " " + (string.IsNullOrEmpty(Name) ? "-" : Name) + (Text == null ? "" : " \"" + Text + "\"") + " " + Rect;
			}
		}

		public delegate void WindowFunction(int id);

		static List<Item> items = new List<Item>();
		static readonly Stack<Vector2> origins = new Stack<Vector2>();
		static Vector2 origin;
		static Vector2? click, pendingClick;
		static string typed, pendingTyped;
		// window ids back to front, and where each window was drawn last frame and this one
		static readonly List<int> windowOrder = new List<int>();
		static Dictionary<int, Rect> shownWindows = new Dictionary<int, Rect>(), drawnWindows = new Dictionary<int, Rect>();
		static List<(int id, List<Item> items)> windowItems = new List<(int, List<Item>)>();

		public static Color color = Color.white;

		/// <summary>What the last frame drew, in screen pixels from the top left.</summary>
		public static List<Item> LastFrame { get; private set; } = new List<Item>();
		/// <summary>Host: a click at this screen point reaches the next frame's GUI.</summary>
		public static void Click(float x, float y) { pendingClick = new Vector2(x, y); }
		/// <summary>Host: typed text, added to the first text field of the next frame.</summary>
		public static void Type(string text) { pendingTyped = (pendingTyped ?? "") + text; }

		internal static void BeginFrame()
		{
			items = new List<Item>();
			origins.Clear();
			origin = Vector2.zero;
			click = pendingClick; pendingClick = null;
			typed = pendingTyped; pendingTyped = null;
			shownWindows = drawnWindows; drawnWindows = new Dictionary<int, Rect>();
			windowItems = new List<(int, List<Item>)>();
		}
		internal static void EndFrame()
		{
			windowItems.Sort((a, b) => windowOrder.IndexOf(a.id).CompareTo(windowOrder.IndexOf(b.id)));
			foreach (var w in windowItems) items.AddRange(w.items);
			foreach (var go in Engine.Live())
			{
				if (!go.active) continue;
				var t = go.guiTexture;
				if (t != null && t.enabled)
				{
					Rect r = t.ScreenRect;
					items.Add(new Item { Kind = "GUITexture", Name = go.name + ":" + (t.texture == null ? "" : t.texture.name), Rect = new Rect(r.x, Screen.height - r.y - r.height, r.width, r.height) });
				}
				var g = go.guiText;
				if (g != null && g.enabled) items.Add(new Item { Kind = "GUIText", Name = go.name, Text = g.text });
			}
			LastFrame = items;
		}

		static Rect Record(string kind, Rect r, string name, string text)
		{
			var abs = new Rect(r.x + origin.x, r.y + origin.y, r.width, r.height);
			items.Add(new Item { Kind = kind, Name = name, Text = text, Rect = abs });
			return abs;
		}
		static bool Clicked(Rect abs)
		{
			if (click == null || !abs.Contains(click.Value)) return false;
			click = null;
			return true;
		}
		static string NameOf(Texture t) { return t == null ? "" : t.name; }
		static string NameOf(GUIStyle s) { return s == null ? "" : s.name; }

		public static bool Button(Rect r, string text) { return Button(r, text, null); }
		public static bool Button(Rect r, string text, GUIStyle style) { return Clicked(Record("Button", r, NameOf(style), text)); }

		public static bool Toggle(Rect r, bool value, string text, GUIStyle style)
		{
			bool hit = Clicked(Record("Toggle", r, NameOf(style), value ? "on" : "off"));
			return hit ? !value : value;
		}

		public static void Label(Rect r, string text) { Record("Label", r, "", text); }
		public static void Label(Rect r, string text, GUIStyle style) { Record("Label", r, NameOf(style), text); }
		public static void Label(Rect r, Texture image) { Record("Label", r, NameOf(image), null); }

		public static void DrawTexture(Rect r, Texture image) { Record("Texture", r, NameOf(image), null); }

		public static string TextField(Rect r, string text, int maxLength) { return TextField(r, text, null, maxLength); }
		public static string TextField(Rect r, string text, GUIStyle style) { return TextField(r, text, style, int.MaxValue); }
		static string TextField(Rect r, string text, GUIStyle style, int maxLength)
		{
			if (typed != null) { text = (text ?? "") + typed; typed = null; }
			if (text != null && text.Length > maxLength) text = text.Substring(0, maxLength);
			Record("TextField", r, NameOf(style), text);
			return text;
		}

		public static Rect Window(int id, Rect r, WindowFunction func, string title) { return Window(id, r, func, title, null); }
		public static Rect Window(int id, Rect r, WindowFunction func, string title, GUIStyle style)
		{
			if (!windowOrder.Contains(id)) windowOrder.Add(id);
			var outside = items;
			items = new List<Item>();
			drawnWindows[id] = Record("Window", r, NameOf(style), title);
			// A click under a window in front of this one does not reach this one.
			var held = click;
			bool front = click != null && FrontWindowAt(click.Value) == id;
			if (!front) click = null;
			origins.Push(origin);
			origin = new Vector2(origin.x + r.x, origin.y + r.y);
			func(id);
			origin = origins.Pop();
			if (!front) click = held;
			windowItems.Add((id, items));
			items = outside;
			return r;
		}
		static int FrontWindowAt(Vector2 p)
		{
			for (int i = windowOrder.Count - 1; i >= 0; i--)
			{
				int id = windowOrder[i];
				Rect r;
				if ((drawnWindows.TryGetValue(id, out r) || shownWindows.TryGetValue(id, out r)) && r.Contains(p)) return id;
			}
			return -1;
		}
		/// <summary>The host gives clicks, not drags, so a window stays where it is.</summary>
		public static void DragWindow(Rect area) { }
		/// <summary>Puts the window behind all the others.</summary>
		public static void BringWindowToBack(int id) { windowOrder.Remove(id); windowOrder.Insert(0, id); }

		public static Vector2 BeginScrollView(Rect position, Vector2 scroll, Rect view, bool alwaysHorizontal, bool alwaysVertical)
		{
			Record("ScrollView", position, "", null);
			float maxY = System.Math.Max(0, view.height - position.height), maxX = System.Math.Max(0, view.width - position.width);
			scroll = new Vector2(Mathf.Clamp(scroll.x, 0, maxX), Mathf.Clamp(scroll.y, 0, maxY));
			origins.Push(origin);
			origin = new Vector2(origin.x + position.x - scroll.x, origin.y + position.y - scroll.y);
			return scroll;
		}
		public static void EndScrollView() { origin = origins.Pop(); }
	}
}
