// The engine's host part, played by a console program on the engine stand-in: it builds the scene
// objects that the game's scripts look up, runs frames, and presses the buttons and delivers the web
// hits that a player and the physics would. What it prints is computed by the game's own classes.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
	public static LevelHandler menu;
	public static GamePlayMenuHandler game;
	public static MyAnimationsHandler hands;
	public static PlayingText missionText;
	public static IndividualEnemyHealth[] robbers;

	public static GameObject Make (string name, params Type[] components) { return new GameObject (name, components); }

	public static GameObject Hidden (string name, params Type[] components)
	{
		GameObject o = Make (name, components);
		o.SetActive (false);
		return o;
	}

	public static GameObject Child (GameObject parent, GameObject child)
	{
		child.transform.parent = parent.transform;
		return child;
	}

	// Scene "MainMenu": the panels and the four level buttons, each with its lock icon.
	public static void BuildMenu ()
	{
		menu = Make ("LevelHandler").AddComponent<LevelHandler> ();
		menu.MainMenuPanel = Make ("MainMenuPanel", typeof (AudioSource));
		menu.selectionPanel = Hidden ("SelectionPanel", typeof (AudioSource));
		menu.LoadingPanel = Hidden ("LoadingPanel");
		menu.exitpanel = Hidden ("ExitPanel");
		menu.levelButtons = Enumerable.Range (1, 4).Select (n => {
			GameObject button = Make ("Level" + n, typeof (Button));
			button.GetComponent<Button> ().interactable = false;
			Child (button, Make ("Lock"));
			return button.GetComponent<Button> ();
		}).ToArray ();
	}

	// Scene "NewGamePlay": menus, bars, timer, mission text, the player and level 1's three robbers.
	public static void BuildLevel ()
	{
		game = Make ("MenusHandler").AddComponent<GamePlayMenuHandler> ();
		game.PausePanel = Hidden ("PausePanel");
		game.MissionPanels = new[] { Hidden ("MissionPanel") };
		game.Missions = Enumerable.Range (1, 4).Select (n => Hidden ("Mission" + n)).ToArray ();
		game.LevelCompleted = Hidden ("LevelCompleted");
		game.map = Hidden ("Map");
		game.enemySprites = Enumerable.Range (1, 4).Select (n => new Sprite ()).ToArray ();
		game.EnemyIndicator = Make ("EnemyIndicator", typeof (RectTransform), typeof (Image)).GetComponent<Image> ();
		game.playerPosition = Enumerable.Range (1, 4).Select (n => Make ("PlayerPosition" + n).transform).ToArray ();
		for (int n = 0; n < 4; n++) game.playerPosition[n].position = new Vector3 (100 * n, 0, 10);

		GameObject player = Make ("Player", typeof (Animator), typeof (CapsuleCollider), typeof (BoxCollider), typeof (Rigidbody), typeof (AudioSource));
		player.tag = "Player";
		game.Player = player;

		var health = Make ("PlayerHealth", typeof (RectTransform), typeof (Image)).AddComponent<PlayerHealthHandler> ();
		health.Player = player;
		health.LevelFailedPanel = Hidden ("LevelFailedPanel");
		health.map = game.map;
		Make ("EnemyHealth", typeof (RectTransform), typeof (Image));

		var timer = Make ("Timer").AddComponent<TimeController> ();
		timer.timetext = Make ("TimeText", typeof (Text)).GetComponent<Text> ();
		timer.timeUpPane = Hidden ("TimeUpPanel");
		timer.map = game.map;
		timer.player = player;

		missionText = Make ("MissionText", typeof (Text), typeof (AudioSource)).AddComponent<PlayingText> ();
		missionText.myText = missionText.GetComponent<Text> ();
		missionText.message = new[] {
			"Three robbers are loose downtown. Stop them.",
			"Stop the gang.",
			"Save the bus.",
			"Beat the boss."
		};

		hands = player.AddComponent<MyAnimationsHandler> ();
		hands.Player = player;
		hands.punch = Make ("PunchButton", typeof (Button)).GetComponent<Button> ();
		hands.kick = Make ("KickButton", typeof (Button)).GetComponent<Button> ();
		hands.spawnPoint = Child (player, Make ("SpawnPoint")).transform;
		hands.particles = Hidden ("WebParticles");
		hands.web = Hidden ("Web", typeof (AudioSource));
		hands.web.AddComponent<WebMovement> ().effect = Hidden ("WebHit");

		// Level 1's mission: shown by GamePlayMenuHandler.Ok.
		robbers = Enumerable.Range (1, 3).Select (n => {
			GameObject robber = Child (game.Missions[0], Make ("Robber" + n, typeof (Animator), typeof (Rigidbody), typeof (CapsuleCollider), typeof (AudioSource)));
			robber.tag = "Enemy";
			robber.transform.position = new Vector3 (20 * n, 0, 60);
			var bar = Child (robber, Make ("RobberHealth" + n, typeof (RectTransform), typeof (Image)));
			Child (Child (robber, Make ("Body" + n)), Hidden ("Dying" + n));
			robber.AddComponent<IndividualEnemyHealth> ().healthimage = bar.GetComponent<Image> ();
			return robber.GetComponent<IndividualEnemyHealth> ();
		}).ToArray ();
		Child (game.Missions[0], Make ("RobbersCounter")).AddComponent<robberscounter> ();
	}

	public static void Load (Scene scene, LoadSceneMode mode)
	{
		if (scene.name == "MainMenu") BuildMenu ();
		else if (scene.buildIndex == 1 || scene.name == "NewGamePlay") BuildLevel ();
	}

	static string Unlocked ()
	{
		return string.Join (", ", menu.levelButtons.Where (b => b.interactable && !b.transform.GetChild (0).gameObject.activeSelf).Select (b => b.name.Substring (5)));
	}

	static void Main ()
	{
		SceneManager.sceneLoaded += Load;
		SceneManager.LoadScene ("MainMenu");
		EngineLoop.Frame (0.02f);
		Console.WriteLine ("Main menu: level buttons unlocked: " + Unlocked ());

		menu.Play ();
		Console.WriteLine ("Play: level selection shown: " + menu.selectionPanel.activeSelf);
		menu.MissionNumber (1);
		EngineLoop.Frame (0.02f);
		Console.WriteLine ("Level " + LevelHandler.LevelNumber + " loaded: player starts at " + game.Player.transform.position);

		while (Time.timeScale != 0) EngineLoop.Frame (0.05f);
		EngineLoop.Frame (0.05f);
		Console.WriteLine ("Mission: \"" + missionText.myText.text + "\" (game paused until OK)");
		missionText.okClick ();
		game.Ok ();
		Console.WriteLine ("OK: mission 1 and map shown: " + (game.Missions[0].activeSelf && game.map.activeSelf));

		hands.InstantiateWeb ();
		for (int frame = 0; frame < 3000 && !game.LevelCompleted.activeSelf; frame++) {
			EngineLoop.Frame (1 / 30f);
			GameObject web = GameObject.Find ("Web(Clone)");
			IndividualEnemyHealth robber = robbers.FirstOrDefault (r => !r.isDead);
			if (web == null || robber == null) continue;
			// The physics would report the web's contact with the robber.
			web.SendMessage ("OnCollisionEnter", new Collision (robber.gameObject));
			Console.WriteLine (string.Format ("{0:F1} s: web hits {1}, its bar at {2:F1}", Time.time, robber.name, robber.healthimage.fillAmount)
				+ (robber.isDead ? ": killed, " + GamePlayMenuHandler.EnemiesKilled + " killed so far" : ""));
		}
		hands.InstantiateWeboff ();
		Console.WriteLine (string.Format ("{0:F1} s: level completed panel shown: {1}", Time.time, game.LevelCompleted.activeSelf));
		Console.WriteLine ("Saved UnLockLevels: " + PlayerPrefs.GetInt ("UnLockLevels"));

		game.Continue ();
		EngineLoop.Frame (0.02f);
		Console.WriteLine ("Continue: back in the main menu, level selection shown: " + menu.selectionPanel.activeSelf);
		Console.WriteLine ("Main menu: level buttons unlocked: " + Unlocked ());
	}
}
