// Engine stand-in (not Unity): objects, components, the script lifecycle and coroutines, run by Engine's frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;
		public static void DontDestroyOnLoad(Object o)
		{
			GameObject go = o as GameObject ?? (o as Component)?.gameObject;
			if (go != null) go.keep = true;
		}
		/// <summary>
		/// A component passed here destroys its whole game object at once; Unity removes only that
		/// component, and only after the current Update loop.
		/// </summary>
		public static void Destroy(Object o) { Engine.Destroy(o as GameObject ?? (o as Component)?.gameObject); }
		public override string ToString() { return name; }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keep;
		public GameObject(string name) { this.name = name; Engine.objects.Add(this); }
		public GameObject gameObject { get { return this; } }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T), true); }
		internal Component AddComponent(Type t, bool enabled)
		{
			Component c = (Component)Activator.CreateInstance(t);
			c.gameObject = this;
			c.name = name;
			components.Add(c);
			Behaviour b = c as Behaviour;
			if (b != null) b.enabledField = enabled;
			Engine.Inspector(c);
			MonoBehaviour m = c as MonoBehaviour;
			if (m != null) { Engine.behaviours.Add(m); Engine.Call(m, "Awake"); }
			return c;
		}
		public Component GetComponent(string type) { return components.Find(c => c.GetType().Name == type); }
		public static GameObject Find(string name) { return Engine.objects.Find(o => o.name == name && !o.destroyed); }
	}

	public class Component : Object
	{
		public GameObject gameObject;
		AudioSource audioSource;
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
		/// <summary>
		/// This is a new source that is not attached to the object; Unity's audio gives the
		/// attached AudioSource.
		/// </summary>
		public AudioSource audio { get { return audioSource ?? (audioSource = new AudioSource()); } }
	}

	public class Behaviour : Component
	{
		internal bool enabledField = true;
		public bool enabled { get { return enabledField; } set { enabledField = value; } }
	}

	public class YieldInstruction { }
	public class Coroutine : YieldInstruction
	{
		internal IEnumerator routine;
		internal string methodName;
		internal MonoBehaviour owner;
		internal object waitingOn;
		internal bool done;
	}
	public class WaitForSeconds : YieldInstruction
	{
		internal float until;
		public WaitForSeconds(float seconds) { until = Time.time + seconds; }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine, null); }
		public Coroutine StartCoroutine(string methodName)
		{
			MethodInfo mi = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return Engine.StartCoroutine(this, (IEnumerator)mi.Invoke(this, null), methodName);
		}
		public void StopCoroutine(string methodName)
		{
			foreach (Coroutine c in Engine.coroutines)
				if (c.owner == this && c.methodName == methodName) c.done = true;
		}
		public void StopCoroutine(IEnumerator routine)
		{
			foreach (Coroutine c in Engine.coroutines)
				if (c.routine == routine) c.done = true;
		}
		public static void print(object message) { Debug.Log(message); }
	}

	public class AudioClip : Object { }
	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip) { Engine.Out("sound: " + (clip == null ? "none" : clip.name)); }
		public void Stop() { }
	}
	public static class AudioListener { public static float volume = 1; }
}
