// The engine's part: loads each level's scene from the scripts, joined as Unity would, and runs a frame a line.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Program {
	public static int level;
	/// <summary>
	/// Pairs whose trigger contact began with a touch line and has not ended; every frame sends
	/// OnTriggerStay2D to both objects of each pair.
	/// </summary>
	static readonly List<(GameObject, GameObject)> touching = new List<(GameObject, GameObject)> ();

	public static void Main () {
		Load (0);
		string line;
		while ((line = Console.ReadLine ()) != null) {
			bool going = Frame (line);
			Console.WriteLine (State ());
			if (!going) break;
		}
	}

	/// <summary>
	/// Gives every object a box collider, 1 by 1 unless stated, so touch lines have a collider to
	/// hand over and Physics2D.Linecast can meet the object.
	/// </summary>
	static GameObject Make (string name, float x, float y, float width = 1, float height = 1) {
		var go = new GameObject (name);
		go.transform.position = new Vector3 (x, y, 0);
		go.AddComponent<BoxCollider2D> ().size = new Vector2 (width, height);
		return go;
	}

	/// <summary>
	/// Rebuilds the scene from nothing: level 0 and level 2 are single menu objects, level 1 is the
	/// game, and any other index leaves an empty scene.
	/// </summary>
	public static void Load (int index) {
		level = index;
		// Clearing objects and contact pairs first keeps nothing from the old level alive, and
		// resetting the flags stops an earlier request from loading again.
		GameObject.all.Clear ();
		touching.Clear ();
		Application.requestedLevel = -1;
		Application.quit = false;
		if (index == 0) Make ("Menu", 0, 0).AddComponent<MenuScript> ();
		if (index == 2) Make ("LosingMenu", 0, 0).AddComponent<LosingMenuGUI> ();
		if (index == 1) {
			var player = Make ("Player", 0, 0, 19, 26);
			player.AddComponent<Rigidbody2D> ();
			player.AddComponent<Animator> ();
			var control = player.AddComponent<PlayerControl> ();
			control.LineStart = Make ("LineStart", 0, 0).transform;
			control.LineEnd = Make ("LineEnd", 0, -14).transform;
			// Only this box is on layer 8, since every other object keeps layer 0, so a Linecast
			// masked to layer 8 alone can meet only it.
			Make ("Ground", 80, -18, 200, 10).layer = LayerMask.NameToLayer ("Ground");
			var cam = Make ("Main Camera", 0, 0);
			cam.AddComponent<Camera> ();
			var follower = cam.AddComponent<CameraFollower> ();
			follower.player = player.transform;
			follower.Bounds = Make ("Bounds", 80, 0, 180, 20).GetComponent<BoxCollider2D> ();
			Make ("FarBackground", 0, 0).AddComponent<FarBackgroundMovement> ().target = cam.transform;
			Make ("MiddleBackground", 0, 0).AddComponent<MiddleBackgroundMovement> ().target = cam.transform;
			Make ("Frontground", 0, 0).AddComponent<FrontgroundMovement> ().target = cam.transform;
			Make ("FireBackground", 0, 0).AddComponent<FireMovement> ().target = cam.transform;
			Make ("Fire", 10, 2).AddComponent<FireActions> ();
			var carrige = Make ("Carrige", 60, -10);
			carrige.AddComponent<BoundsMovement> ();
			Make ("CarrigeA", 58, -11).AddComponent<CarrigeAFollowing> ().carrige = carrige.transform;
			Make ("PalisadeA", 90, -10);
			Make ("MudSlowingTrigger", 70, -12);
			Make ("Enemy", 45, -10).AddComponent<EnemyRunning> ().player = player.transform;
			Make ("Killer", 100, -12).AddComponent<KillerDestroyerScrpit> ();
			Make ("EnemyDestroyer", 20, -10);
			Make ("Destroyer", 80, -30);
			Make ("GameEnd", 150, -10).AddComponent<GameEnd> ();
			Make ("Text", 150, 3).AddComponent<TextMovement> ().player = player.transform;
		}
		// Start goes out only after every object exists.
		Send ("Start");
	}

	/// <summary>
	/// Iterates a copy because a handler's Destroy or new GameObject changes the list during the
	/// loop.
	/// </summary>
	static void Send (string message) {
		foreach (var go in GameObject.all.ToArray ()) go.SendMessage (message);
	}

	static void Trigger (string message, GameObject a, GameObject b) {
		a.SendMessage (message, b.GetComponent<Collider2D> ());
		b.SendMessage (message, a.GetComponent<Collider2D> ());
	}

	// One frame in Unity's order; false once the game is to end.
	public static bool Frame (string line) {
		// An empty line gives no words, so verb, a and b are all null and no key is held that
		// frame.
		var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		var verb = words.FirstOrDefault ();
		GameObject a = GameObject.Find (words.ElementAtOrDefault (1)), b = GameObject.Find (words.ElementAtOrDefault (2));
		Input.held.Clear ();
		GUI.clicked = verb == "click" ? string.Join (" ", words.Skip (1)) : null;
		// Any line that is not at, click, touch or leave is read word by word as held KeyCode
		// names.
		if (verb == "at") a.transform.position = new Vector3 (float.Parse (words[2]), float.Parse (words[3]), a.transform.position.z);
		else if (verb != "click" && verb != "touch" && verb != "leave") foreach (var key in words) Input.held.Add (Enum.Parse<KeyCode> (key));
		Send ("FixedUpdate");
		if (verb == "touch") {
			Trigger ("OnTriggerEnter2D", a, b);
			touching.Add ((a, b));
		}
		// leave sends OnTriggerExit2D only for a pair that an earlier touch recorded.
		if (verb == "leave" && touching.Remove ((a, b))) Trigger ("OnTriggerExit2D", a, b);
		// Drops pairs holding a destroyed object, even one destroyed by this frame's
		// OnTriggerEnter2D, so it gets no Stay.
		touching.RemoveAll (p => !GameObject.all.Contains (p.Item1) || !GameObject.all.Contains (p.Item2));
		foreach (var (x, y) in touching.ToArray ()) Trigger ("OnTriggerStay2D", x, y);
		Send ("Update");
		Send ("OnGUI");
		// A requested level loads only after OnGUI, so the whole frame runs in the old scene.
		if (Application.requestedLevel >= 0) Load (Application.requestedLevel);
		return !Application.quit;
	}

	// The level, each object's name and position, and in the game the player's state.
	public static string State () {
		// Gives, for example, "level 1 | Player (0, 0, 0) | ..."; the player part follows only
		// while an object named Player exists.
		var s = "level " + level + string.Concat (GameObject.all.Select (go => $" | {go.name} {go.transform.position}"));
		var player = GameObject.Find ("Player");
		return player == null ? s : s + $" | velocity {player.GetComponent<Rigidbody2D> ().velocity} facing {player.transform.rotation.eulerAngles.y} size {player.GetComponent<BoxCollider2D> ().size} "
			+ string.Join (" ", player.GetComponent<Animator> ().parameters.Select (p => $"{p.Key}={p.Value:0.##}"));
	}
}
