// A plain stand-in for the game engine (not the engine itself): the scene, its objects and
// behaviours, messages, coroutines and the frame loop that the host drives with Engine.Step.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed, keepOnLoad;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static implicit operator bool(Object o) { return !IsNull(o); }
		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static bool operator ==(Object a, Object b) { return IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object other ? this == other : o == null && IsNull(this); }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static void Destroy(Object obj) { if (obj) Engine.toDestroy.Add(obj); }
		public static void DontDestroyOnLoad(Object target) { Root(target).keepOnLoad = true; }
		static GameObject Root(Object o)
		{
			var t = o is Component c ? c.transform : ((GameObject)o).transform;
			while (t.parent != null) t = t.parent;
			return t.gameObject;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = original is Component c ? c.gameObject : (GameObject)original;
			// The clone is an empty object with only the name, tag and pose, unlike Unity, which
			// copies every component and child.
			var clone = new GameObject(source.name + "(Clone)") { tag = source.tag };
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Engine.objects.Add(this);
		}
		public GameObject() : this("New Game Object") { }

		public void SetActiveRecursively(bool state)
		{
			active = state;
			foreach (var child in transform.children) child.gameObject.SetActiveRecursively(state);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(need.m_Type0) == null) AddComponent(need.m_Type0);
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			// Awake runs at once here even when the object is inactive, unlike Unity, which waits
			// for the object to become active.
			if (component is MonoBehaviour behaviour) Engine.Call(behaviour, "Awake");
			return component;
		}

		public Component GetComponent(Type type)
		{
			foreach (var c in components) if (type.IsInstanceOfType(c) && !c.destroyed) return c;
			return null;
		}
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Light light { get { return GetComponent<Light>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		public static GameObject Find(string name)
		{
			foreach (var o in Engine.objects) if (o.active && o.name == name) return o;
			return null;
		}
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.objects.FindAll(o => o.active && o.tag == tag).ToArray();
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null); }
		public void SendMessage(string methodName, object value)
		{
			// With no receiver, nothing happens here, unlike Unity, whose default options log an
			// error.
			if (!active || destroyed) return;
			foreach (var c in components.ToArray())
				if (c is MonoBehaviour behaviour && !c.destroyed) Engine.Call(behaviour, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public AudioSource audio { get { return gameObject.audio; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Animation animation { get { return gameObject.animation; } }
		public Collider collider { get { return gameObject.collider; } }
		public Light light { get { return gameObject.light; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public ParticleEmitter particleEmitter { get { return gameObject.particleEmitter; } }
		public Camera camera { get { return gameObject.camera; } }

		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { gameObject.SendMessage(methodName, value); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Coroutine { }

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var r = new Engine.Routine { owner = this, body = routine };
			if (Engine.Advance(r)) Engine.routines.Add(r);
			return new Coroutine();
		}
		public Coroutine StartCoroutine(string methodName)
		{
			return StartCoroutine((IEnumerator)GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null));
		}

		public static void print(object message) { Console.WriteLine(message); }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type m_Type0;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}

	/// <summary>The host side: runs frames in the engine's place.</summary>
	public static class Engine
	{
		internal class Routine { public MonoBehaviour owner; public IEnumerator body; public int frame; public float wakeTime; }

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<Object> toDestroy = new List<Object>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>Runs one frame of deltaTime seconds (scaled by Time.timeScale).</summary>
		public static void Step(float deltaTime = 0.02f)
		{
			Time.Advance(deltaTime);
			GUI.BeginFrame();
			foreach (var b in Running())
				if (!b.started && Runs(b)) { b.started = true; Call(b, "Start"); }
			// FixedUpdate runs exactly once per Step, whatever deltaTime is, unlike Unity, where
			// it runs at a fixed timestep zero or more times a frame.
			Each("FixedUpdate");
			Each("Update");
			foreach (var r in routines.ToArray())
				if (Alive(r.owner) && Time.frameCount > r.frame && Time.time >= r.wakeTime && !Advance(r)) routines.Remove(r);
			routines.RemoveAll(r => !Alive(r.owner));
			foreach (var o in objects.ToArray())
				foreach (var c in o.components.ToArray()) if (c is Animation a && o.active) a.Advance(Time.deltaTime);
			Each("LateUpdate");
			Each("OnGUI");
			EndFrame();
		}

		/// <summary>Empties the scene and resets Time, Input, GUI records, Application and PlayerPrefs.</summary>
		public static void Clear()
		{
			objects.Clear();
			routines.Clear();
			toDestroy.Clear();
			Time.Reset();
			Input.Reset();
			GUI.Reset();
			Screen.width = 1024;
			Screen.height = 768;
			Application.Reset();
			PlayerPrefs.Reset();
		}

		static void Each(string message)
		{
			foreach (var b in Running()) if (b.started && Runs(b)) Call(b, message);
		}

		static List<MonoBehaviour> Running()
		{
			var list = new List<MonoBehaviour>();
			foreach (var o in objects.ToArray())
				foreach (var c in o.components) if (c is MonoBehaviour b) list.Add(b);
			return list;
		}

		static bool Runs(MonoBehaviour b) { return b.enabled && Alive(b) && b.gameObject.active; }
		static bool Alive(Component c) { return !c.destroyed && !c.gameObject.destroyed; }

		internal static bool Advance(Routine r)
		{
			if (!r.body.MoveNext()) return false;
			r.frame = Time.frameCount;
			// Only WaitForSeconds delays a coroutine here; any other yielded value, including a
			// Coroutine, waits just one frame, unlike Unity, where yielding a Coroutine waits for
			// it to finish.
			r.wakeTime = r.body.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
			return true;
		}

		internal static void Call(MonoBehaviour b, string name, object argument = null)
		{
			var method = Find(b.GetType(), name);
			if (method == null) return;
			var args = method.GetParameters().Length == 0 ? null : new[] { argument };
			object result;
			try { result = method.Invoke(b, args); }
			catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
			if (result is IEnumerator routine) b.StartCoroutine(routine);
		}

		static MethodInfo Find(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out var found)) return found;
			for (var t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length <= 1) { found = m; break; }
			return methods[(type, name)] = found;
		}

		static void EndFrame()
		{
			foreach (var o in toDestroy.ToArray()) Remove(o);
			toDestroy.Clear();
			if (Application.loadPending)
			{
				Application.loadPending = false;
				foreach (var o in objects.ToArray()) if (!o.keepOnLoad && o.transform.parent == null) Remove(o);
			}
		}

		static void Remove(Object o)
		{
			o.destroyed = true;
			if (o is GameObject g)
			{
				foreach (var c in g.components.ToArray()) if (c is MonoBehaviour b) Call(b, "OnDestroy");
				objects.Remove(g);
				foreach (var c in g.components) c.destroyed = true;
				foreach (var child in g.transform.children.ToArray()) Remove(child.gameObject);
			}
			else if (o is Component c) c.gameObject.components.Remove(c);
		}
	}

	public static class Time
	{
		static double now;
		public static float time { get { return (float)now; } }
		public static float deltaTime { get; private set; }
		public static float timeScale = 1;
		public static int frameCount { get; private set; }

		internal static void Advance(float step)
		{
			frameCount++;
			deltaTime = step * timeScale;
			now += (double)step * timeScale;
		}
		internal static void Reset() { now = 0; deltaTime = 0; timeScale = 1; frameCount = 0; }
	}

	public static class Application
	{
		public static int loadedLevel;
		public static string loadedLevelName;
		public static bool quitAsked;
		internal static bool loadPending;
		public static bool isPlaying { get { return true; } }

		/// <summary>
		/// No scene is loaded here: the request is only recorded, and EndFrame then removes every
		/// root object not marked to be kept, unlike Unity, which also builds the new level.
		/// </summary>
		public static void LoadLevel(int index) { loadedLevel = index; loadPending = true; }
		public static void LoadLevel(string name) { loadedLevelName = name; loadPending = true; }
		public static void Quit() { quitAsked = true; }
		internal static void Reset() { loadedLevel = 0; loadedLevelName = null; quitAsked = false; loadPending = false; }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Only ints are kept, in memory, for this run, unlike Unity, which also stores floats and
		/// strings and saves them between runs.
		/// </summary>
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static bool HasKey(string key) { return ints.ContainsKey(key); }
		public static int GetInt(string key, int defaultValue = 0) { return ints.TryGetValue(key, out var v) ? v : defaultValue; }
		public static void SetInt(string key, int value) { ints[key] = value; }
		internal static void Reset() { ints.Clear(); }
	}
}
