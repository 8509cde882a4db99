// Engine stand-in: the game engine is not available here. This file: the frame loop and the
// host's side of the engine (levels, frames at a fixed step, quitting) that a start program drives.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<MonoBehaviour> detached = new List<MonoBehaviour>();
		static readonly Dictionary<Object, float> destroyAt = new Dictionary<Object, float>();
		static readonly Dictionary<int, Action> levels = new Dictionary<int, Action>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static int pendingLevel = -1;
		internal static bool Building;

		/// <summary>Errors that scripts raised; the frame goes on after each, as in the engine.</summary>
		public static readonly List<string> Errors = new List<string>();
		public static int LoadedLevel { get; private set; }
		public static bool QuitRequested { get; internal set; }

		/// <summary>Registers the builder of a level: it creates the level's objects.</summary>
		public static void RegisterLevel(int index, Action builder) { levels[index] = builder; }

		/// <summary>A prefab: kept out of the frame loop and of Find, only copied by Instantiate.</summary>
		public static GameObject Prefab(string name)
		{
			var go = new GameObject(name);
			go.isPrefab = true;
			return go;
		}

		/// <summary>Loads a level at once: the old level's objects go, the builder makes the new ones.</summary>
		public static void LoadLevel(int index)
		{
			foreach (var go in objects.ToArray()) Remove(go);
			objects.Clear();
			destroyAt.Clear();
			detached.Clear();
			LoadedLevel = index;
			QuitRequested = false;
			Time.timeSinceLevelLoad = 0;
			Building = true;
			try { levels[index](); }
			finally { Building = false; }
			foreach (var go in objects.ToArray())
				if (go.transform.parent == null) AwakeTree(go);
		}
		internal static void RequestLevel(int index) { pendingLevel = index; }

		/// <summary>Runs one frame of dt seconds of real time.</summary>
		public static void Step(float dt)
		{
			Time.Advance(dt);
			Input.BeginFrame();
			foreach (var b in Behaviours())
			{
				if (!b.awoken) AwakeComponent(b);
				if (!b.started && b.enabled) { b.started = true; Call(b, "Start", null); }
			}
			Physics.Simulate();
			foreach (var b in Behaviours()) if (b.enabled && b.started) Call(b, "Update", null);
			foreach (var b in Behaviours().Concat(detached.ToArray())) b.Tick();
			foreach (var b in Behaviours()) if (b.enabled && b.started) Call(b, "LateUpdate", null);
			GUI.BeginFrame();
			foreach (var b in Behaviours()) if (b.enabled && b.started) Call(b, "OnGUI", null);
			GUI.EndFrame();
			foreach (var pair in destroyAt.ToArray())
				if (pair.Value <= Time.time) { destroyAt.Remove(pair.Key); Remove(pair.Key); }
			if (pendingLevel >= 0) { int l = pendingLevel; pendingLevel = -1; LoadLevel(l); }
		}

		/// <summary>Quits as the engine does: OnApplicationQuit on every script.</summary>
		public static void Quit()
		{
			foreach (var b in Behaviours()) Call(b, "OnApplicationQuit", null);
			QuitRequested = true;
		}

		internal static IEnumerable<GameObject> Live()
		{
			return objects.Where(go => go.IsLive).ToArray();
		}

		/// <summary>The scripts of live, active objects.</summary>
		internal static List<MonoBehaviour> Behaviours()
		{
			var list = new List<MonoBehaviour>();
			foreach (var go in objects.ToArray())
				if (go.IsLive && go.active)
					foreach (var c in go.components.ToArray())
						if (c is MonoBehaviour && !c.destroyed) list.Add((MonoBehaviour)c);
			return list;
		}

		internal static void Register(GameObject go) { objects.Add(go); }
		internal static void Detached(MonoBehaviour b) { if (!detached.Contains(b)) detached.Add(b); }

		internal static void AwakeTree(GameObject root)
		{
			foreach (var go in root.transform.Hierarchy())
				if (go.IsLive && go.active)
					foreach (var c in go.components.ToArray()) AwakeComponent(c);
		}
		internal static void AwakeComponent(Component c)
		{
			var b = c as MonoBehaviour;
			if (b == null || b.awoken || !b.gameObject.active) return;
			b.awoken = true;
			Call(b, "Awake", null);
		}

		internal static void ScheduleDestroy(Object obj, float at)
		{
			float t;
			if (!destroyAt.TryGetValue(obj, out t) || at < t) destroyAt[obj] = at;
		}
		static void Remove(Object obj)
		{
			if (obj.destroyed) return;
			var go = obj as GameObject;
			if (go != null)
			{
				foreach (var child in go.transform.Children()) Remove(child.gameObject);
				foreach (var c in go.components) c.destroyed = true;
				go.destroyed = true;
				if ((object)go.transform.parent != null) go.transform.SetParentLocal(null);
				objects.Remove(go);
				return;
			}
			var comp = obj as Component;
			if (comp is Transform) { Remove(comp.gameObject); return; }
			comp.destroyed = true;
			comp.gameObject.components.Remove(comp);
		}

		/// <summary>Calls a script's method by name, with the value when it takes one.</summary>
		internal static bool Call(Component target, string name, object value)
		{
			var type = target.GetType();
			string key = type.FullName + "." + name + (value == null ? "" : "(1)");
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
			{
				for (var t = type; t != null && m == null; t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Where(x => x.Name == name && x.GetParameters().Length <= 1)
						.OrderByDescending(x => value == null ? -x.GetParameters().Length : x.GetParameters().Length)
						.FirstOrDefault();
				methods[key] = m;
			}
			if (m == null) return false;
			var ps = m.GetParameters();
			object[] args = ps.Length == 0 ? new object[0]
				: new object[] { value ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) };
			try
			{
				object r = m.Invoke(target, args);
				if (r is System.Collections.IEnumerator && target is MonoBehaviour)
					((MonoBehaviour)target).StartCoroutine((System.Collections.IEnumerator)r);
			}
			catch (TargetInvocationException e)
			{
				string msg = type.Name + "." + name + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message
					+ " " + e.InnerException.StackTrace?.Split('\n').FirstOrDefault()?.Trim();
				Errors.Add(msg);
				Debug.LogError(msg);
			}
			return true;
		}

		internal static Type FindType(string name)
		{
			foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
				if (!asm.IsDynamic)
					foreach (var t in asm.GetExportedTypes())
						if (t.Name == name && typeof(Component).IsAssignableFrom(t)) return t;
			throw new ArgumentException("No component class " + name);
		}
	}
}
