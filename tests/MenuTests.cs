/*
 * Drives the main menu and a level through their public button methods and timed frames. The
 * checks cover which levels the saved "UnLockLevels" value opens, the briefing, pausing, the
 * scenes that buttons load, each way a level completes, and the level timer. Assertions read
 * panels, Time.timeScale, PlayerPrefs and the static kill counts the game shares.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	static LevelHandler Menu ()
	{
		// Scene loads go through Program.Load, after which Program.menu holds the loaded menu.
		SceneManager.sceneLoaded += Program.Load;
		SceneManager.LoadScene ("MainMenu");
		Run (0.02f);
		return Program.menu;
	}

	static bool[] Unlocked (LevelHandler menu)
	{
		// A level counts as open only when its button is interactable and the button's first child
		// is hidden.
		return menu.levelButtons.Select (b => b.interactable && !b.transform.GetChild (0).gameObject.activeSelf).ToArray ();
	}

	[Fact]
	public void MainMenuAndLevelSelect ()
	{
		PlayerPrefs.SetInt ("UnLockLevels", 1);
		LevelHandler menu = Menu ();
		// A saved value of 1 opens the first two levels; with nothing saved, only the first is
		// open.
		Assert.Equal (new[] { true, true, false, false }, Unlocked (menu));
		menu.Play ();
		Assert.True (menu.selectionPanel.activeSelf);
		GameObject loading = menu.LoadingPanel;
		menu.MissionNumber (2);
		Assert.Equal (2, LevelHandler.LevelNumber);
		Assert.True (loading.activeSelf);
		// Choosing a mission loads the level, so the menu reads as destroyed and Program.game
		// exists.
		Assert.False (menu);
		Assert.True (Program.game);
	}

	[Fact]
	public void MenuButtonsOpenPanelsLinksAndTheLevel ()
	{
		LevelHandler menu = Menu ();
		Assert.Equal (new[] { true, false, false, false }, Unlocked (menu));
		menu.Exit ();
		Assert.True (menu.exitpanel.activeSelf);
		menu.NO ();
		Assert.False (menu.exitpanel.activeSelf);
		menu.Yes ();
		Assert.True (Application.quitAsked);
		menu.RateUs ();
		Assert.Contains ("details?id=", Application.openedURL);
		menu.More ();
		Assert.Contains ("developer?id=", Application.openedURL);
		menu.Play ();
		menu.Back ();
		Assert.False (menu.selectionPanel.activeSelf);
		menu.Ok ();
		Assert.True (Program.game);
	}

	[Fact]
	public void LevelStartAndMissionBriefing ()
	{
		GamePlayMenuHandler.EnemiesKilled = GamePlayMenuHandler.enemieskilledd = 5;
		LevelHandler.LevelNumber = 2;
		Program.BuildLevel ();
		Run (0.02f);
		GamePlayMenuHandler game = Program.game;
		Assert.Equal (game.playerPosition[1].position, game.Player.transform.position);
		Assert.Same (game.enemySprites[1], game.EnemyIndicator.sprite);
		Assert.True (game.MissionPanels[0].activeSelf);
		Assert.Equal (0, GamePlayMenuHandler.EnemiesKilled + GamePlayMenuHandler.enemieskilledd);
		PlayingText text = Program.missionText;
		// Runs up to 500 frames until the briefing stops time with timeScale 0, then one more
		// frame; the stop comes between 1.4 and 1.75 s of game time.
		for (int i = 0; i < 500 && Time.timeScale != 0; i++) Run (0.02f);
		Run (0.02f);
		Assert.Equal ("Stop the gang.", text.myText.text);
		Assert.InRange (Time.time, 1.4f, 1.75f);
		text.okClick ();
		Assert.Equal (1, Time.timeScale);
		Assert.False (text.gameObject.activeSelf);
		game.Ok ();
		Assert.False (game.MissionPanels[0].activeSelf);
		Assert.True (game.map.activeSelf && game.Missions[1].activeSelf);
	}

	[Fact]
	public void PauseMenu ()
	{
		GamePlayMenuHandler game = Level (1);
		game.Ok ();
		Input.PressKey (KeyCode.Escape);
		Run (0.02f);
		Assert.True (game.PausePanel.activeSelf);
		Assert.False (game.map.activeSelf);
		Assert.Equal (0, Time.timeScale);
		game.Resume ();
		Assert.False (game.PausePanel.activeSelf);
		Assert.True (game.map.activeSelf);
		Assert.Equal (1, Time.timeScale);

		var loaded = new List<string> ();
		// Each load records the scene and the timeScale at that moment, so the expected list shows
		// Restart and Home loading with time running again after Pause stopped it.
		SceneManager.sceneLoaded += (scene, mode) => loaded.Add (scene.name + " " + Time.timeScale);
		game.Pause ();
		game.Restart ();
		game.Pause ();
		game.Home ();
		game.Continue ();
		Assert.Equal (new[] { "NewGamePlay 1", "MainMenu 1", "MainMenu 1" }, loaded);
		Assert.True (GamePlayMenuHandler.isNext);
	}

	[Fact]
	public void LevelCompletion ()
	{
		SceneManager.sceneLoaded += Program.Load;
		GamePlayMenuHandler game = Level (1);
		game.Ok ();
		Run (0.02f);
		foreach (IndividualEnemyHealth robber in Program.robbers)
			for (int hit = 0; hit < 5; hit++) robber.ReduceEnemyHealth ();
		Run (0.02f);
		Assert.False (game.map.activeSelf);
		// The saved value is still 1 right after the kills; Continue returns to the selection
		// panel with levels 1 and 2 open.
		Assert.Equal (1, PlayerPrefs.GetInt ("UnLockLevels"));
		// The completed panel appears about three seconds after the last kill: not by 2.92 s, but
		// by 3.12 s.
		Run (2.9f);
		Assert.False (game.LevelCompleted.activeSelf);
		Run (0.2f);
		Assert.True (game.LevelCompleted.activeSelf);
		game.Continue ();
		Run (0.02f);
		Assert.True (Program.menu.selectionPanel.activeSelf);
		Assert.Equal (new[] { true, true, false, false }, Unlocked (Program.menu));
	}

	[Fact]
	public void ReplayingAnEarlierLevelNeverLowersTheUnlock ()
	{
		PlayerPrefs.SetInt ("UnLockLevels", 3);
		// With 3 already saved, finishing level 1 keeps the value at 3.
		Level (1).LevelCompletedFunctionn ();
		Assert.Equal (3, PlayerPrefs.GetInt ("UnLockLevels"));
	}

	[Theory]
	[InlineData (typeof (rooberone), 3)]
	[InlineData (typeof (enemycounter), 1)]
	[InlineData (typeof (trafficController), 4)]
	public void KillCountersCompleteTheLevel (System.Type counter, int kills)
	{
		GamePlayMenuHandler game = Level (2);
		game.Ok ();
		Component c = Make ("counter", typeof (BoxCollider)).AddComponent (counter);
		if (c is trafficController traffic) traffic.player = Player;
		// One kill short of each counter's threshold (3, 1 or 4), the map stays up; reaching it
		// hides the map and shows the completed panel within 3.1 s.
		GamePlayMenuHandler.EnemiesKilled = kills - 1;
		Run (0.1f);
		Assert.True (game.map.activeSelf);
		GamePlayMenuHandler.EnemiesKilled = kills;
		Run (3.1f);
		Assert.False (game.map.activeSelf);
		Assert.True (game.LevelCompleted.activeSelf);
	}

	[Fact]
	public void GirlCompletesTheLevelWhenTouchedAfterTwoKillsAndThePurseHides ()
	{
		GamePlayMenuHandler game = Level (2);
		game.Ok ();
		GameObject girl = Make ("girl", typeof (BoxCollider));
		girl.AddComponent<touchGirl> ();
		Make ("Purse");
		Make ("robbery").AddComponent<Wargayewai> ();
		GamePlayMenuHandler.EnemiesKilled = 1;
		Run (0.02f);
		// At one kill, touching the girl changes nothing; at two, the purse is gone, and a touch
		// hides her, marks the level completed and hides the map.
		Hit (girl, Player);
		Assert.True (girl.activeSelf && GameObject.Find ("Purse"));
		GamePlayMenuHandler.EnemiesKilled = 2;
		Run (0.02f);
		Assert.Null (GameObject.Find ("Purse"));
		Hit (girl, Player);
		Assert.False (girl.activeSelf);
		Assert.True (GamePlayMenuHandler.isCompleted);
		Assert.False (game.map.activeSelf);
	}

	[Fact]
	public void OctaviousLevelCompletesSevenSecondsAfterElevenKillsAndHalfTheBossBar ()
	{
		GamePlayMenuHandler game = Level (2);
		game.Ok ();
		Make ("end").AddComponent<Octarious> ().levelcomplete = Make ("complete");
		GamePlayMenuHandler.EnemiesKilled = 11;
		Run (0.1f);
		Assert.True (game.map.activeSelf);
		// Eleven kills alone keep the map; with the EnemyHealth bar at half, the map hides between
		// 6.9 and 7.1 s later, and Resume after Pause shows it again.
		GameObject.Find ("EnemyHealth").GetComponent<Image> ().fillAmount = 0.5f;
		Run (6.9f);
		Assert.True (game.map.activeSelf);
		Run (0.2f);
		Assert.False (game.map.activeSelf);
		game.Pause ();
		game.Resume ();
		Run (0.1f);
		Assert.True (game.map.activeSelf);
	}

	[Fact]
	public void LevelTimer ()
	{
		Level (1);
		TimeController timer = GameObject.Find ("Timer").GetComponent<TimeController> ();
		Run (1);
		Assert.Equal ("179.0", timer.timetext.text);
		timer.pauseddd ();
		Run (1);
		Assert.Equal ("good", Player.tag);
		timer.resumeddd ();
		Assert.Equal ("Player", Player.tag);
		// The timer starts at 180 and the paused second does not count, so 1 + 178.8 s leaves it
		// just above zero; 0.4 s more shows the time-up panel, hides the map and sets isDead.
		Run (178.8f, 0.2f);
		Assert.False (timer.timeUpPane.activeSelf);
		Run (0.4f, 0.2f);
		Assert.True (timer.timeUpPane.activeSelf);
		Assert.False (timer.map.activeSelf);
		Assert.True (PlayerHealthHandler.isDead);
	}

	[Theory]
	[InlineData (3, "119.0")]
	[InlineData (4, "479.0")]
	public void TimerIsShorterOnLevelThreeAndLongerOnLevelFour (int level, string shown)
	{
		Level (level);
		Run (1);
		// Level 3 starts at 120 s and level 4 at 480 s.
		Assert.Equal (shown, GameObject.Find ("TimeText").GetComponent<Text> ().text);
	}

	[Fact]
	public void TimerStopsOnDeathAndCompletionAndTimeUpNeedsTheBossAlive ()
	{
		GamePlayMenuHandler game = Level (1);
		Text shown = GameObject.Find ("TimeText").GetComponent<Text> ();
		PlayerHealthHandler.isDead = true;
		Run (1);
		Assert.Equal ("180.0", shown.text);
		PlayerHealthHandler.isDead = false;
		game.LevelCompletedFunctionn ();
		Run (1);
		Assert.Equal ("180.0", shown.text);
		GamePlayMenuHandler.isCompleted = false;
		EnemyHealthHandler.EnemyDead = true;
		// Death and completion each freeze the shown time at "180.0", and with EnemyDead set, 181
		// s pass without the time-up panel.
		Run (181, 0.5f);
		Assert.False (GameObject.Find ("Timer").GetComponent<TimeController> ().timeUpPane.activeSelf);
	}
}
