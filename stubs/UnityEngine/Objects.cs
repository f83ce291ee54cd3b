// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Transform, MonoBehaviour, Collider): only what src/ and host/ call. A destroyed object compares
// == null, as in the engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		static bool Gone (Object o) => (object)o == null || o.destroyed;
		public static bool operator == (Object a, Object b) => Gone (a) && Gone (b) || (object)a == b;
		public static bool operator != (Object a, Object b) => !(a == b);
		public override bool Equals (object o) => base.Equals (o);
		public override int GetHashCode () => base.GetHashCode ();
	}

	public class GameObject : Object
	{
		public Transform transform;
		public bool activeSelf = true;
		List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			Engine.objects.Add (this);
			transform = AddComponent<Transform> ();
		}

		public void SetActive (bool value) => activeSelf = value;

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		public T AddComponent<T> () where T : Component => (T)AddComponent (typeof (T));

		public Component AddComponent (Type type)
		{
			foreach (RequireComponent need in type.GetCustomAttributes (typeof (RequireComponent), true))
				if (!components.Any (need.type.IsInstanceOfType))
					AddComponent (need.type);
			Component component = (Component)Activator.CreateInstance (type);
			component.gameObject = this;
			component.name = name;
			components.Add (component);
			Engine.objects.Add (component);
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class Transform : Component
	{
		public Vector3 localPosition, localEulerAngles, localScale = new Vector3 (1, 1, 1);
		Transform up;
		List<Transform> children = new List<Transform> ();

		public Transform parent
		{
			get => up;
			set { up = value; value.children.Add (this); }
		}

		public Transform GetChild (int index) => children[index];
	}

	public class Collider : Component { }

	public struct RaycastHit
	{
		public Collider collider;
	}

	public class RequireComponent : Attribute
	{
		public Type type;
		public RequireComponent (Type type) => this.type = type;
	}

	/// <summary>
	/// The engine calls Awake, OnEnable, Start, Update and OnDisable by name (see Engine.Frame);
	/// Invoke calls a method by name after the given seconds, counted in whole frames.
	/// </summary>
	public class MonoBehaviour : Component
	{
		internal bool awake, started;
		bool on = true;

		public bool enabled
		{
			get => on;
			set
			{
				if (on == value)
					return;
				on = value;
				if (awake)
					Call (value ? "OnEnable" : "OnDisable");
			}
		}

		internal bool Runs => !destroyed && on && gameObject.activeSelf;

		public void Invoke (string methodName, float time) => Engine.invokes.Add ((this, methodName, Engine.frames + (int)Math.Round (time / Time.deltaTime)));

		internal void Call (string method) => GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, null);
	}
}
