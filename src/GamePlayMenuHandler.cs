/*
 * Runs the gameplay scene's menus and level state. Start resets the static counters and flags that
 * other scripts read, places the player and enemy icon for LevelHandler.LevelNumber, and shows the
 * first mission panel. Ok then opens the map and that level's mission. Pause and Resume freeze and
 * restore time through Time.timeScale, and the scene-loading buttons set it back to 1 first.
 * LevelCompletedFunctionn saves progress and, three seconds later, complete shows the completion
 * panel.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using UnityEngine.SceneManagement;
using ChartboostSDK;
using Heyzap;

public class GamePlayMenuHandler : MonoBehaviour
{
	public GameObject PausePanel;
	public GameObject[] Missions;
	public GameObject[] MissionPanels;
	public Sprite[] enemySprites;
	public GameObject Player;
	public Transform[] playerPosition;
	public Image EnemyIndicator;
	public GameObject GameUi;
	public GameObject map;
	public static bool isNext;
	public GameObject LevelCompleted;
	public static int  EnemiesKilled;
	public static int enemieskilledd;
	public static bool isCompleted;
	public GameObject octhealth;
	public static bool allkilled;
	public static bool activateOctavious;
	// Use this for initialization
	void Start ()
	{
		CBExternal.cacheInterstitial (CBLocation.Default);
		HZIncentivizedAd.Fetch ();
		HZBannerAd.Hide ();

		activateOctavious = false;
		isNext = false;
		EnemiesKilled = 0;
		enemieskilledd = 0;
		isCompleted = false;
		allkilled = false;
		PlayerHealthHandler.isDead = false;
		
		// LevelNumber is 1-based, so level 1 uses element 0. playerPosition and enemySprites need
		// at least LevelNumber entries or this indexing throws.
		Player.transform.position = playerPosition [LevelHandler.LevelNumber - 1].position;

		EnemyIndicator.sprite = enemySprites [LevelHandler.LevelNumber - 1];

		MissionPanels [0].SetActive (true);


	}

	// Update is called once per frame
	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Pause ();
		}
	}

	public void Ok()
	{
	
		MissionPanels [0].SetActive (false);
		map.SetActive (true);
		Missions [LevelHandler.LevelNumber - 1].SetActive (true);
	}


	/// <summary>
	/// OctaviousManager compares this count against 11. Start resets it.
	/// </summary>
	public void EnemyCountt()
	{
		enemieskilledd++;
	}

	public void EnemyCount() 
	{
		EnemiesKilled++;
	}

	public void LevelCompletedFunctionn()
	{
		// TimeController stops the clock on completion.
		isCompleted = true;
		if (PlayerPrefs.GetInt ("UnLockLevels") < LevelHandler.LevelNumber) {
			PlayerPrefs.SetInt ("UnLockLevels", LevelHandler.LevelNumber);
		}
		map.SetActive (false);
		// Invoke runs on scaled time. If Pause sets timeScale to 0 before the three seconds pass,
		// complete waits until Resume sets it back to 1.
		Invoke ("complete", 3);
	}


	public void Pause()
	{
		map.SetActive (false);
		Time.timeScale = 0;
		PausePanel.SetActive (true);
		HZInterstitialAd.Show ();
	}


	public void Resume()
	{
	
		map.SetActive (true);
		Time.timeScale = 1;
		PausePanel.SetActive (false);
		HZInterstitialAd.Show ();
	}

	public void Restart()
	{
		// timeScale is global and outlives the scene. Restarting from the pause panel would
		// otherwise load the new scene frozen at 0.
		Time.timeScale = 1;
		SceneManager.LoadScene ("NewGamePlay");
		HZInterstitialAd.Show ();

	}

	public void Home()
	{
		Time.timeScale = 1;
		SceneManager.LoadScene ("MainMenu");
		if (HZIncentivizedAd.IsAvailable ()) {
			HZIncentivizedAd.Show ();
		}
	}

	public void Continue()
	{
		if (HZIncentivizedAd.IsAvailable ()) {
			HZIncentivizedAd.Show ();
		}
		// isNext is static, so it survives the scene load. LevelHandler.Start in the main menu
		// reads it to reopen the level selection panel.
		isNext = true;
		Time.timeScale = 1;
		SceneManager.LoadScene ("MainMenu");
	}

	public void complete()
	{
		LevelCompleted.SetActive (true);
		if (Chartboost.hasInterstitial (CBLocation.Default)) {
			Chartboost.showInterstitial (CBLocation.Default);
		}
		Chartboost.showInterstitial (CBLocation.Default);
	}
	


}
