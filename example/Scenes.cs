// The editor's part: the Menu and Game scenes built from the scripts, and triggers and touches handed on to them.
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the Menu and Game scenes by hand and keeps their parts in static fields that the example
/// and the tests read and drive. Load and Touch both end in Build, which creates new objects and
/// overwrites only the fields its scene uses, so after a Menu build the game fields still point at
/// destroyed objects. Enter and Exit deliver trigger messages with the swimmer's collider as the
/// argument.
/// </summary>
public static class Scenes {
	public const string Key = "TopScore";
	public static UIManager ui;
	public static MoreGamesMy moreGames;
	public static Text topScore;
	public static SpermMotor player;
	public static CameraFollow cam;
	public static DNA[] dna;
	public static GameObject enemy, chaser, egg, infinity;

	public static void Load(string name) {
		Application.LoadLevel(name);
		Build(name);
	}

	// A button's method, then the scene it loaded.
	public static void Touch(Action button) {
		button();
		// Loading a scene destroys every object, so an empty list means the button loaded one;
		// other buttons build nothing.
		if (Host.objects.Count == 0) Build(Application.loadedLevelName);
	}

	public static void Frames(int count) { for (int i = 0; i < count; i++) Host.Frame(); }

	public static void Enter(GameObject touched) { Send(touched, "OnTriggerEnter"); }
	public static void Exit(GameObject touched) { Send(touched, "OnTriggerExit"); }

	static void Send(GameObject touched, string message) {
		// Nothing is sent when either object has been destroyed.
		if (touched && player.gameObject) touched.SendMessage(message, player.GetComponent<Collider>());
	}

	static T Add<T>(string name, float z = 0, string tag = null) where T : Component, new() {
		GameObject g = new GameObject(name);
		g.tag = tag;
		g.transform.position = new Vector3(0, 0, z);
		return g.AddComponent<T>();
	}

	static void Build(string name) {
		ui = Add<UIManager>("UI");
		if (name == "Menu") {
			moreGames = ui.gameObject.AddComponent<MoreGamesMy>();
			topScore = Add<Text>("Top score");
			topScore.gameObject.AddComponent<TopScore>().topScorePrefs = Key;
			return;
		}
		player = Add<SpermMotor>("Sperm", 0, "Player");
		GameObject p = player.gameObject;
		p.AddComponent<Rigidbody>();
		p.AddComponent<Animator>();
		p.AddComponent<AudioSource>();
		p.AddComponent<Collider>();
		player.topScorePrefs = Key;
		player.uiManager = ui;
		player.scoreCounter = Add<Text>("Score");
		player.scoreCounterWin = Add<Text>("Win score");
		player.scoreCounterDeath = Add<Text>("Death score");
		player.deathScreen = new GameObject("Death screen");
		player.finishScreen = new GameObject("Finish screen");
		cam = Add<CameraFollow>("Main Camera", -6, "MainCamera");
		cam.gameObject.AddComponent<Camera>();
		// Add set only z, so the camera's full start position is set here.
		cam.transform.position = new Vector3(0, 3, -6);
		cam.target = p.transform;
		// Placed at z 10 and 20; with the second worth 2, the tests expect a score of 3 for both.
		dna = new[] { Add<DNA>("DNA", 10), Add<DNA>("DNA", 20) };
		dna[0].effect = dna[1].effect = new GameObject("Effect");
		dna[1].scoreAdd = 2;
		enemy = Add<Enemy>("Enemy", 30).gameObject;
		chaser = Add<FollowPlayer>("Chaser", 40).gameObject;
		egg = Add<Egg>("Egg", 100).gameObject;
		InfinityManager tunnel = Add<InfinityManager>("Infinity");
		tunnel.transform.position = new Vector3(-8, 2, -60);
		tunnel.sperm = p;
		tunnel.enviro = new[] { new GameObject("Tunnel A"), new GameObject("Tunnel B") };
		infinity = tunnel.gameObject;
	}
}
