// The engine's part: places each scene's objects as its Unity scene would hold them (scene files
// are not written). Every texture field left empty gets a blank texture named after the field.
using System;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Engine.LoadLevel calls this through SceneBuilder while loading is set, so scripts added here
	/// wake only after the whole scene is built. A name with no case prints a line and leaves the
	/// scene empty.
	/// </summary>
	public static void Build (string name)
	{
		switch (name) {
		case "begin": Begin (); break;
		case "ball": Ball (); break;
		case "play": Play (); break;
		case "tiaozhuanjiemian": End (); break;
		case "settings": Add<settingsEscapeAndMenu> (Add<shezhi> (new GameObject ("settings")).gameObject); break;
		case "help": Add<help> (new GameObject ("help")); break;
		case "CKhelp1": Add<CKhelp1> (new GameObject ("CKhelp1")); break;
		case "CKhelp2": Add<CKhelp2> (new GameObject ("CKhelp2")); break;
		case "CKhelp3": Add<CKhelp3> (new GameObject ("CKhelp3")); break;
		default: Console.WriteLine ("no script of this project runs in " + name); break;
		}
	}

	/// <summary>
	/// Fills each public instance field of T, inherited ones included, that is still null. A
	/// Texture or Texture2D field gets one blank. A Texture2D[] field gets ten blanks named after
	/// the field plus an index (digits gives digits0 to digits9), or two when the field is named
	/// buttons. Fields the component already set stay as they are.
	/// </summary>
	static T Add<T> (GameObject go) where T : Component, new()
	{
		T c = go.AddComponent<T> ();
		foreach (FieldInfo f in typeof(T).GetFields (BindingFlags.Instance | BindingFlags.Public)) {
			if ((f.FieldType == typeof(Texture) || f.FieldType == typeof(Texture2D)) && f.GetValue (c) == null)
				f.SetValue (c, Blank (f.Name));
			if (f.FieldType == typeof(Texture2D[]) && f.GetValue (c) == null) {
				Texture2D[] digits = new Texture2D[f.Name == "buttons" ? 2 : 10];
				for (int i = 0; i < digits.Length; i++)
					digits [i] = Blank (f.Name + i);
				f.SetValue (c, digits);
			}
		}
		return c;
	}

	static Texture2D Blank (string name) { return new Texture2D (1, 1) { name = name }; }

	static GameObject Place (string name, Vector3 position, Quaternion rotation)
	{
		GameObject go = new GameObject (name);
		go.transform.position = position;
		go.transform.rotation = rotation;
		return go;
	}

	/// <summary>
	/// Tagged MainCamera so that Camera.main, which scans live objects for that tag and a Camera,
	/// finds it.
	/// </summary>
	static GameObject MainCamera (Vector3 position, Quaternion rotation)
	{
		GameObject cam = Place ("Camera", position, rotation);
		cam.tag = "MainCamera";
		Add<Camera> (cam);
		return cam;
	}

	/// <summary>
	/// With a collider but no Rigidbody, physics neither moves it nor collides it. Only
	/// Physics.Raycast sees it.
	/// </summary>
	static GameObject Sphere (string name, Vector3 position, float radius)
	{
		GameObject go = Place (name, position, Quaternion.identity);
		Add<SphereCollider> (go).radius = radius;
		return go;
	}

	/// <summary>
	/// With no Rigidbody, Physics.SubStep treats it as a fixed box that spheres are pushed out of.
	/// center shifts the box away from the transform.
	/// </summary>
	static GameObject Box (string name, Vector3 position, Vector3 size, Vector3 center)
	{
		GameObject go = Place (name, position, Quaternion.identity);
		BoxCollider box = Add<BoxCollider> (go);
		box.size = size;
		box.center = center;
		return go;
	}

	/// <summary>
	/// Taken out of the live list at once, so it is never woken, found or simulated. It serves only
	/// as a source for Instantiate.
	/// </summary>
	static GameObject Template (string name)
	{
		GameObject go = new GameObject (name);
		Engine.Template (go);
		return go;
	}

	// A prefab tagged with its name, with a rigidbody, a sphere collider and a sound.
	static GameObject Body (string name, float radius)
	{
		GameObject go = Template (name);
		go.tag = name;
		Add<Rigidbody> (go);
		Add<SphereCollider> (go).radius = radius;
		Add<AudioSource> (go);
		return go;
	}

	static void Begin ()
	{
		Add<gamead> (MainCamera (Vector3.zero, Quaternion.identity));
		GameObject music = new GameObject ("music");
		// With playOnAwake set, LoadLevel plays this source when it reaches it. Because the source
		// is added first, that happens before beginapp on the same object wakes.
		Add<AudioSource> (music).playOnAwake = true;
		Add<beginapp> (music);
		Add<beginEscapeAndMenu> (music);
		Add<ballzizhuan> (Sphere ("ball", new Vector3 (0f, 0f, 6f), 1f));
		Add<moves> (Place ("title", new Vector3 (0f, 6f, 20f), Quaternion.identity));
	}

	static void Ball ()
	{
		GameObject cam = MainCamera (new Vector3 (3.296673f, 8.566497f, 40.14188f), Quaternion.Euler (15f, 180f, 0f));
		Add<ballEscapeAndMenu> (cam);
		// The lane's transform sits on its surface, which the mirror takes as its plane.
		GameObject lane = Box ("lane", new Vector3 (3.3f, 4.670333f, 12.25f), new Vector3 (4.6f, 1f, 35.5f), new Vector3 (0f, -0.5f, 0f));
		// Each board spans y 4.170333 to 5.670333 and x 0.6 to 1.0 (the right one 5.6 to 6.0). So
		// it meets the lane's edge at x 1.0 or 5.6 and stands 1 unit above the lane's top at
		// 4.670333.
		Box ("board left", new Vector3 (0.8f, 4.920333f, 12.25f), new Vector3 (0.4f, 1.5f, 35.5f), Vector3.zero).tag = "dang";
		Box ("board right", new Vector3 (5.8f, 4.920333f, 12.25f), new Vector3 (0.4f, 1.5f, 35.5f), Vector3.zero).tag = "dang";
		Add<AudioSource> (new GameObject ("BanV"));
		Add<AudioSource> (new GameObject ("drop"));

		GameObject pin = Body ("pz", 0.175f);
		Add<pzdestroy> (pin);
		Add<pzAudio> (pin);
		GameObject ball = Body ("ball", 0.5f);
		Add<Renderer> (ball);
		// This is the template's own object. Instantiate remaps references to the original's
		// object, so each clone's TouchtoMove gets the clone.
		Add<TouchtoMove> (ball).@object = ball;

		Init init = Add<Init> (new GameObject ("Init"));
		// Set after Add but before any Awake, since scripts added while the level loads wake only
		// after the builder returns.
		init.n = 4;
		init.k = 0.5f;
		init.x = 3.8f;
		init.y = 7f;
		init.z = -1.25f;
		init.flag = 1;
		init.pzTemplete = pin.rigidbody;
		init.ballTemplete = ball.rigidbody;
		init.strike = Template ("strike");
		init.spare = Template ("spare");
		init.taizi = Template ("taizi");

		// Starts at the main camera's pose and has its own Camera, so Engine.Frame sends OnPreCull
		// to its scripts.
		GameObject mirror = Place ("mirror", cam.transform.position, cam.transform.rotation);
		Add<Camera> (mirror);
		FollowTransform follow = Add<FollowTransform> (mirror);
		follow.targetTransform = cam.transform;
		follow.faceForward = true;
		Add<ObliqueNear> (mirror).plane = lane.transform;
	}

	static void Play ()
	{
		// Euler (90, 0, 0) turns the camera to look along -y. It looks at six spheres at y -7, in
		// two columns 0.8 either side of its x.
		Add<playEscapeAndMenu> (MainCamera (new Vector3 (-0.62849f, 0f, 0f), Quaternion.Euler (90f, 0f, 0f)));
		Add<ballzizhuan1> (Sphere ("ball1", new Vector3 (-1.42849f, -7f, -1.5f), 0.6f));
		Add<ballzizhuan2> (Sphere ("ball2", new Vector3 (-1.42849f, -7f, 0f), 0.6f));
		Add<ballzizhuan3> (Sphere ("ball3", new Vector3 (-1.42849f, -7f, 1.5f), 0.6f));
		Add<ballzizhuan4> (Sphere ("ball4", new Vector3 (0.1715096f, -7f, -1.5f), 0.6f));
		Add<ballzizhuan5> (Sphere ("ball5", new Vector3 (0.1715096f, -7f, 0f), 0.6f));
		Add<ballzizhuan6> (Sphere ("ball6", new Vector3 (0.1715096f, -7f, 1.5f), 0.6f));
		GameObject halo = Place ("halo", new Vector3 (-1.42849f, -7.3f, -1.5f), Quaternion.identity);
		Add<Guangyun> (halo).@object = halo;
	}

	static void End ()
	{
		Add<gamead> (MainCamera (Vector3.zero, Quaternion.identity));
		Add<JieShuTiaoZhuanJieMian> (new GameObject ("end"));
	}
}
