// Stand-in for the Unity engine (UnityEngine): the built-in components, assets and plain physics
// (gravity, velocity, spheres resting on and glancing off static boxes, spheres knocking spheres).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
		/// <summary>
		/// Width and height are ignored and no pixels are kept, unlike Unity's Texture2D.
		/// </summary>
		public Texture2D (int width, int height) { }
	}

	public class AudioClip : Object
	{
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class GUIStyle
	{
	}

	public class Renderer : Component
	{
		public Material material = new Material ();
		internal override void CloneState () { material = new Material { mainTexture = material.mainTexture }; }
	}

	public class AudioSource : Component
	{
		public bool playOnAwake;
		public bool isPlaying { get; private set; }

		/// <summary>
		/// Sounds are only printed as lines, and isPlaying is flipped. No clip plays. Stop and
		/// Pause print only when something was playing.
		/// </summary>
		void Say (string what) { Console.WriteLine ("sound " + name + " " + what); }
		public void Play () { isPlaying = true; Say ("play"); }
		public void Stop () { if (isPlaying) Say ("stop"); isPlaying = false; }
		public void Pause () { if (isPlaying) Say ("pause"); isPlaying = false; }
	}

	public class Rigidbody : Component
	{
		Vector3 v;
		public bool useGravity = true;
		public float mass = 1f;
		internal bool sleeping;

		public Vector3 velocity { get { return v; } set { v = value; sleeping = false; } }
		public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }
		public void Sleep () { v = Vector3.zero; sleeping = true; }
		/// <summary>
		/// Velocity changes at once, by force over mass times one fixed step. Unity's default force
		/// mode applies it during the next physics step.
		/// </summary>
		public void AddForce (Vector3 force) { v = v + force / mass * Time.fixedDeltaTime; }
	}

	public abstract class Collider : Component
	{
		// Distance along the ray to the collider's surface, or -1 for a miss.
		internal abstract float Hit (Ray ray);
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;

		internal override float Hit (Ray ray)
		{
			Vector3 oc = ray.origin - transform.position;
			float b = Vector3.Dot (oc, ray.direction);
			float c = Vector3.Dot (oc, oc) - radius * radius;
			float disc = b * b - c;
			if (disc < 0f)
				return -1f;
			float t = -b - Mathf.Sqrt (disc);
			return t >= 0f ? t : (-b + Mathf.Sqrt (disc) >= 0f ? 0f : -1f);
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3 (1f, 1f, 1f);

		internal Vector3 Min { get { return transform.position + center - size / 2f; } }
		internal Vector3 Max { get { return transform.position + center + size / 2f; } }

		internal override float Hit (Ray ray)
		{
			float near = 0f, far = float.MaxValue;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] lo = { Min.x, Min.y, Min.z }, hi = { Max.x, Max.y, Max.z };
			for (int i = 0; i < 3; i++) {
				if (Math.Abs (d [i]) < 1e-9f) {
					if (o [i] < lo [i] || o [i] > hi [i])
						return -1f;
					continue;
				}
				float t1 = (lo [i] - o [i]) / d [i], t2 = (hi [i] - o [i]) / d [i];
				near = Math.Max (near, Math.Min (t1, t2));
				far = Math.Min (far, Math.Max (t1, t2));
			}
			return near <= far ? near : -1f;
		}

		// The nearest point of the box to p.
		internal Vector3 Closest (Vector3 p)
		{
			Vector3 lo = Min, hi = Max;
			return new Vector3 (Mathf.Clamp (p.x, lo.x, hi.x), Mathf.Clamp (p.y, lo.y, hi.y), Mathf.Clamp (p.z, lo.z, hi.z));
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public float nearClipPlane = 0.3f;
		public float farClipPlane = 1000f;
		Matrix4x4? custom;

		public static Camera main {
			get {
				foreach (GameObject go in Engine.Live)
					if (go.tag == "MainCamera" && go.camera != null)
						return go.camera;
				return null;
			}
		}

		public float aspect { get { return Screen.width / (float)Screen.height; } }

		public Matrix4x4 projectionMatrix {
			get { return custom ?? Matrix4x4.Perspective (fieldOfView, aspect, nearClipPlane, farClipPlane); }
			set { custom = value; }
		}

		// Camera space looks down -z, as in Unity.
		public Matrix4x4 worldToCameraMatrix {
			get {
				Matrix4x4 flip = Matrix4x4.identity;
				flip.m22 = -1f;
				return flip * Matrix4x4.TRS (transform.position, transform.rotation, new Vector3 (1f, 1f, 1f)).inverse;
			}
		}

		public Ray ScreenPointToRay (Vector3 pos)
		{
			Vector4 clip = new Vector4 (2f * pos.x / Screen.width - 1f, 2f * pos.y / Screen.height - 1f, -1f, 1f);
			Vector4 view = projectionMatrix.inverse * clip;
			Vector3 near = worldToCameraMatrix.inverse.MultiplyPoint (new Vector3 (view.x / view.w, view.y / view.w, view.z / view.w));
			// The ray starts at the camera's position, where Unity starts it on the near clip
			// plane.
			return new Ray (transform.position, near - transform.position);
		}

		public Vector3 WorldToScreenPoint (Vector3 p)
		{
			Vector3 view = worldToCameraMatrix.MultiplyPoint (p);
			Vector4 clip = projectionMatrix * new Vector4 (view.x, view.y, view.z, 1f);
			return new Vector3 ((clip.x / clip.w + 1f) / 2f * Screen.width, (clip.y / clip.w + 1f) / 2f * Screen.height, -view.z);
		}
	}

	public class Collision
	{
		public GameObject gameObject { get; private set; }
		internal Collision (GameObject other) { gameObject = other; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public static class Physics
	{
		/// <summary>
		/// A constant on y alone, where Unity's Physics.gravity is a settable Vector3.
		/// </summary>
		public const float gravity = -9.81f;
		static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)> ();

		public static bool Raycast (Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit ();
			float best = float.MaxValue;
			foreach (GameObject go in Engine.Live)
				foreach (Component c in go.components)
					if (c is Collider) {
						float t = ((Collider)c).Hit (ray);
						if (t >= 0f && t < best) {
							best = t;
							hitInfo = new RaycastHit { collider = (Collider)c };
						}
					}
			return hitInfo.collider != null;
		}

		internal static void Reset () { contacts.Clear (); }

		// A fixed step in eight sub-steps, short enough that no sphere passes through another.
		internal static void Step (float dt)
		{
			for (int i = 0; i < 8; i++)
				SubStep (dt / 8);
		}

		static void SubStep (float dt)
		{
			List<SphereCollider> bodies = new List<SphereCollider> ();
			List<BoxCollider> boxes = new List<BoxCollider> ();
			foreach (GameObject go in Engine.Live) {
				Rigidbody rb = go.rigidbody;
				SphereCollider s = go.GetComponent<SphereCollider> ();
				if (rb != null && !rb.sleeping) {
					if (rb.useGravity)
						rb.velocity = rb.velocity + new Vector3 (0f, gravity * dt, 0f);
					go.transform.position = go.transform.position + rb.velocity * dt;
				}
				if (rb != null && s != null)
					bodies.Add (s);
				BoxCollider box = go.GetComponent<BoxCollider> ();
				if (rb == null && box != null)
					boxes.Add (box);
			}
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)> ();
			for (int i = 0; i < bodies.Count; i++) {
				SphereCollider s = bodies [i];
				foreach (BoxCollider box in boxes) {
					Vector3 p = s.transform.position, away = p - box.Closest (p);
					float d = away.magnitude;
					if (d >= s.radius + 1e-3f || d < 1e-6f)
						continue;
					// Pushed out of the box, losing the speed that went into it.
					Vector3 n = away / d;
					s.transform.position = p + n * Math.Max (0f, s.radius - d);
					Rigidbody rb = s.rigidbody;
					float into = Vector3.Dot (rb.velocity, n);
					if (into < 0f && !rb.sleeping)
						rb.velocity = rb.velocity - n * into;
					now.Add ((s, box));
				}
				for (int j = i + 1; j < bodies.Count; j++) {
					SphereCollider t = bodies [j];
					Vector3 line = t.transform.position - s.transform.position;
					if (line.magnitude >= s.radius + t.radius)
						continue;
					now.Add ((s, t));
					if (!contacts.Contains ((s, t)))
						Knock (s.rigidbody, t.rigidbody, line.normalized);
				}
			}
			HashSet<(Collider, Collider)> before = contacts;
			contacts = now;
			foreach ((Collider a, Collider b) in now)
				if (!before.Contains ((a, b))) {
					Engine.Send (a.gameObject, "OnCollisionEnter", new Collision (b.gameObject));
					Engine.Send (b.gameObject, "OnCollisionEnter", new Collision (a.gameObject));
				}
		}

		// The faster body towards the other strikes it: the struck one takes the striker's speed
		// along the line of centres and tips over 90 degrees away from the blow.
		static void Knock (Rigidbody a, Rigidbody b, Vector3 n)
		{
			float va = Vector3.Dot (a.velocity, n), vb = -Vector3.Dot (b.velocity, n);
			if (va < vb) {
				Rigidbody t = a; a = b; b = t;
				n = -n;
				va = vb;
			}
			if (va <= 0.01f)
				return;
			// Mass and momentum play no part, unlike in Unity's solver. The struck body takes the
			// striker's whole speed, and the striker keeps its own.
			b.velocity = n * va;
			Vector3 side = Vector3.Cross (Vector3.up, new Vector3 (n.x, 0f, n.z));
			if (side.magnitude > 1e-4f)
				b.rotation = Quaternion.AngleAxis (90f, side) * b.rotation;
		}
	}
}
