// Stand-in for the Unity engine (UnityEngine): Object, GameObject, Component, MonoBehaviour and
// Transform. A destroyed object compares equal to null, as in Unity.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool Dead (Object o) { return (object)o == null || o.destroyed; }
		public static implicit operator bool (Object o) { return !Dead (o); }
		public static bool operator == (Object a, Object b) { return Dead (a) || Dead (b) ? Dead (a) && Dead (b) : ReferenceEquals (a, b); }
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object o) { return o is Object ? this == (Object)o : o == null && Dead (this); }
		public override int GetHashCode () { return base.GetHashCode (); }
		public override string ToString () { return name; }

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) { return Engine.Instantiate (original, position, rotation); }
		public static void Destroy (Object obj) { Engine.Destroy (obj, 0f); }
		public static void Destroy (Object obj, float t) { Engine.Destroy (obj, t); }
		public static void DestroyImmediate (Object obj) { Engine.DestroyNow (obj); }
		/// <summary>
		/// This overload ignores allowDestroyingAssets and destroys the object either way, unlike
		/// Unity, which refuses to destroy an asset unless that flag is true.
		/// </summary>
		public static void DestroyImmediate (Object obj, bool allowDestroyingAssets) { Engine.DestroyNow (obj); }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		public string tag = "Untagged";

		public GameObject (string name)
		{
			this.name = name;
			AddComponent<Transform> ();
			Engine.Register (this);
		}

		public Transform transform { get { return (Transform)components [0]; } }
		public GameObject gameObject { get { return this; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public Camera camera { get { return GetComponent<Camera> (); } }

		public Component GetComponent (Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType (c))
					return c;
			return null;
		}

		public T GetComponent<T> () where T : Component { return (T)GetComponent (typeof(T)); }

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			Engine.Added (c);
			return c;
		}

		public static GameObject Find (string name) { return Engine.Find (name); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Camera camera { get { return gameObject.camera; } }

		// A copy for Instantiate; parts that must not be shared are copied in CloneState.
		internal Component Clone () { Component c = (Component)MemberwiseClone (); c.CloneState (); return c; }
		internal virtual void CloneState () { }
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		internal override void CloneState () { awoken = started = false; }
	}

	public class Transform : Component
	{
		public Vector3 position { get; set; }
		public Quaternion rotation { get; set; } = Quaternion.identity;

		public Transform root { get { return this; } }
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler (value); } }
		public Vector3 forward {
			get { return rotation * Vector3.forward; }
			set { rotation = Quaternion.LookRotation (value); }
		}

		public void Rotate (float xAngle, float yAngle, float zAngle)
		{
			rotation = rotation * Quaternion.Euler (xAngle, yAngle, zAngle);
		}
	}
}
