// Stand-in for the Unity engine (UnityEngine): the player loop that runs the scripts. The host
// builds each scene through SceneBuilder, keeps prefabs out of the scene with Template, and steps
// the game with Frame; everything else here is what the scripts see of Unity.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		static readonly List<GameObject> live = new List<GameObject> ();
		static readonly Dictionary<Object, float> timed = new Dictionary<Object, float> (ReferenceEqualityComparer.Instance);
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();
		static bool loading;
		internal static string pendingLevel;

		// Builds the named scene with new GameObjects; set by the host.
		public static Action<string> SceneBuilder;
		public static bool QuitRequested { get; set; }

		internal static List<GameObject> Live { get { return live; } }

		internal static void Register (GameObject go) { live.Add (go); }

		// A prefab: kept out of the scene, so its scripts don't run and Find and physics don't see it.
		public static void Template (GameObject go) { live.Remove (go); }

		internal static void Added (Component c)
		{
			if (c is MonoBehaviour && !loading && live.Contains (c.gameObject))
				Awake ((MonoBehaviour)c);
		}

		internal static GameObject Find (string name)
		{
			return live.FirstOrDefault (go => go.name == name);
		}

		internal static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject src = original as GameObject ?? ((Component)original).gameObject;
			GameObject clone = new GameObject (src.name + "(Clone)");
			clone.tag = src.tag;
			Dictionary<object, object> map = new Dictionary<object, object> (ReferenceEqualityComparer.Instance);
			map [src] = clone;
			map [src.transform] = clone.transform;
			foreach (Component c in src.components.Skip (1)) {
				Component copy = c.Clone ();
				copy.gameObject = clone;
				clone.components.Add (copy);
				map [c] = copy;
			}
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			// References to the original's own object or components now point at the clone's.
			foreach (Component c in clone.components)
				for (Type t = c.GetType (); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						object v = f.GetValue (c), to;
						if (v != null && map.TryGetValue (v, out to))
							f.SetValue (c, to);
					}
			foreach (MonoBehaviour mb in clone.components.OfType<MonoBehaviour> ().ToArray ())
				Awake (mb);
			return (Object)map [original];
		}

		internal static void Destroy (Object obj, float t)
		{
			float old;
			if (obj == null || (timed.TryGetValue (obj, out old) && old <= Time.time + t))
				return;
			timed [obj] = Time.time + t;
		}

		internal static void DestroyNow (Object obj)
		{
			if (obj == null)
				return;
			GameObject go = obj as GameObject;
			Component comp = obj as Component;
			if (go != null) {
				foreach (Component c in go.components.ToArray ())
					Kill (c);
				go.destroyed = true;
				live.Remove (go);
			} else if (comp != null && !(comp is Transform)) {
				Kill (comp);
				comp.gameObject.components.Remove (comp);
			} else if (comp == null)
				obj.destroyed = true;
		}

		static void Kill (Component c)
		{
			if (c is MonoBehaviour && ((MonoBehaviour)c).awoken)
				Invoke ((MonoBehaviour)c, "OnDestroy");
			c.destroyed = true;
		}

		static void Awake (MonoBehaviour mb)
		{
			if (mb.awoken)
				return;
			mb.awoken = true;
			Invoke (mb, "Awake");
		}

		// Calls a message by name, public or not; an exception is printed, as Unity logs it.
		static void Invoke (MonoBehaviour mb, string message, params object[] args)
		{
			if (mb.destroyed)
				return;
			MethodInfo m;
			(Type, string) key = (mb.GetType (), message);
			if (!methods.TryGetValue (key, out m)) {
				for (Type t = key.Item1; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
					m = t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault (x => x.Name == message && x.GetParameters ().Length == args.Length);
				methods [key] = m;
			}
			if (m == null)
				return;
			try {
				m.Invoke (mb, args);
			} catch (TargetInvocationException e) {
				Console.WriteLine ("exception " + e.InnerException.GetType ().Name + ": " + e.InnerException.Message + " in " + key.Item1.Name + "." + message);
			}
		}

		internal static void Send (GameObject go, string message, params object[] args)
		{
			foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour> ().ToArray ())
				Invoke (mb, message, args);
		}

		// Application.LoadLevel's work: every scene object is destroyed, then the host builds the
		// new scene and its scripts wake.
		public static void LoadLevel (string name)
		{
			foreach (GameObject go in live.ToArray ())
				DestroyNow (go);
			timed.Clear ();
			Physics.Reset ();
			pendingLevel = null;
			Application.loadedLevelName = name;
			Console.WriteLine ("level " + name);
			loading = true;
			try {
				SceneBuilder (name);
			} finally {
				loading = false;
			}
			foreach (GameObject go in live.ToArray ())
				foreach (Component c in go.components.ToArray ()) {
					if (c is MonoBehaviour)
						Awake ((MonoBehaviour)c);
					if (c is AudioSource && ((AudioSource)c).playOnAwake)
						((AudioSource)c).Play ();
				}
		}

		// One frame: Main and Start where due, FixedUpdate, the physics step, Update, OnPreCull on
		// each camera, OnGUI, due destroys, then a pending level load.
		public static void Frame ()
		{
			Input.BeginFrame ();
			MonoBehaviour[] all = live.SelectMany (go => go.components.OfType<MonoBehaviour> ()).ToArray ();
			foreach (MonoBehaviour mb in all)
				if (!mb.started && !mb.destroyed) {
					mb.started = true;
					Invoke (mb, "Main");
					Invoke (mb, "Start");
				}
			foreach (MonoBehaviour mb in all)
				Invoke (mb, "FixedUpdate");
			Physics.Step (Time.fixedDeltaTime);
			foreach (MonoBehaviour mb in all)
				Invoke (mb, "Update");
			foreach (GameObject go in live.ToArray ())
				if (go.camera != null)
					Send (go, "OnPreCull");
			GUI.draws.Clear ();
			foreach (MonoBehaviour mb in all)
				Invoke (mb, "OnGUI");
			foreach (KeyValuePair<Object, float> due in timed.Where (d => d.Value <= Time.time + 1e-4f).ToArray ()) {
				timed.Remove (due.Key);
				DestroyNow (due.Key);
			}
			if (pendingLevel != null)
				LoadLevel (pendingLevel);
			Input.EndFrame ();
			Time.Advance ();
		}
	}
}
