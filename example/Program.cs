// Plays the engine's part: builds the scene, runs a frame per typed line.
using System;
using System.Linq;
using UnityEngine;

public static class Program {
	public static GameObject player, camera;
	/// <summary>
	/// Index in GameObject.scene of the first object that has not yet been sent Start.
	/// </summary>
	static int started;

	static GameObject Make (string name, float y) {
		// The GameObject constructor also appends the object to GameObject.scene.
		GameObject o = new (name);
		o.transform.position = new (0, y, 0);
		return o;
	}

	public static void Build () {
		LevelGenerator level = Make ("Level", 0).AddComponent<LevelGenerator> ();
		level.groundPrefab = Make ("Ground", 0);
		level.levelPrefab = Make ("Platform", 1);
		level.coinPrefab = Make ("Coin", 1);
		level.coinPrefab.AddComponent<CoinAnim> ();
		level.boxPrefab = Make ("Box", 1);
		level.monsterPrefab = Make ("Monster", 1);
		// The prefabs are assets, not in the scene.
		GameObject.scene = new () { level.gameObject };
		// Reset so that the rebuilt scene gets Start again; Player and Camera are created after
		// this, so the scene order is Level, Player, Camera, then any clones.
		started = 0;
		Time.time = 0;
		player = Make ("Player", 1);
		player.AddComponent<Animator> ();
		player.AddComponent<PlayerController> ();
		camera = Make ("Camera", 0);
		camera.AddComponent<CameraFollowPlayer> ().target = player;
		camera.AddComponent<Renderer> ();
		camera.AddComponent<TextureOffset> ();
	}

	public static void Frame (string keys, float dt) {
		// The loop reads scene.Count on each pass, so objects added while Start runs also get
		// Start in this frame.
		for (; started < GameObject.scene.Count; started++)
			GameObject.scene[started].SendMessage ("Start");
		string[] k = keys.Split (' ');
		int Held (string key) => k.Contains (key) ? 1 : 0;
		// Key names are split on spaces, so "right up" gives Horizontal 1 and Vertical 1, while
		// "left right" cancels to 0.
		Input.axes["Horizontal"] = Held ("right") - Held ("left");
		Input.axes["Vertical"] = Held ("up") - Held ("down");
		Input.held = Held ("escape") > 0 ? [KeyCode.Escape] : [];
		Time.deltaTime = dt;
		Time.time += dt;
		foreach (GameObject o in GameObject.scene)
			o.SendMessage ("Update");
	}

	static void Main (string[] args) {
		if (args.Length > 0)
			UnityEngine.Random.InitState (int.Parse (args[0]));
		Build ();
		// A zero-length frame sends Start to every object before the clones are listed.
		Frame ("", 0);
		// The query is lazy and is evaluated again each time clones is used.
		var clones = GameObject.scene.Where (o => o.name.EndsWith ("(Clone)"));
		// Groups clones by name and height, such as "Coin(Clone) y=1: 3", sorted by that text.
		foreach (var g in clones.GroupBy (o => o.name + " y=" + o.transform.position.y).OrderBy (g => g.Key))
			Console.WriteLine (g.Key + ": " + g.Count ());
		// coin is null when no coin clone exists, and then its fields print as empty.
		Transform p = player.transform, c = camera.transform, coin = clones.FirstOrDefault (o => o.name == "Coin(Clone)")?.transform;
		// Each input line runs one 0.02 s frame, and the loop ends at end of input or once
		// Application.Quit has set quitting.
		for (string line; !Application.quitting && (line = Console.ReadLine ()) != null;) {
			Frame (line, 0.02f);
			Console.WriteLine ($"player {p.position.x} {p.position.y} {p.localScale.x} {player.GetComponent<Animator> ().integers["PlayerAnimState"]}"
				+ $" camera {c.position.x} {camera.GetComponent<Renderer> ().material.offsets["_MainTex"].x} coin {coin?.position.y} {coin?.eulerAngles.y}");
		}
	}
}
