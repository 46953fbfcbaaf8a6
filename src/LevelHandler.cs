/*
 * Runs the main menu. Start sets up ads and the top banner. It also reopens level selection when
 * GamePlayMenuHandler.isNext shows the player returned from gameplay, and unlocks level buttons up
 * to the saved "UnLockLevels" value. MissionNumber stores the chosen level in the static
 * LevelNumber that gameplay scripts index with, then loads scene index 1. The remaining methods
 * are button handlers for panels, quitting and store pages.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using ChartboostSDK;
using Heyzap;

public class LevelHandler : MonoBehaviour
{
	public static int LevelNumber;
	public GameObject MainMenuPanel;
	public GameObject selectionPanel; 
	public GameObject LoadingPanel;

	//For Level Buttons
	public Button[] levelButtons;
	public GameObject exitpanel;
	void Start ()
	{
		HeyzapAds.Start ("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		CBExternal.cacheInterstitial (CBLocation.Default);
		HZBannerAd.ShowWithOptions (new HZBannerShowOptions { 
			Position = HZBannerShowOptions.POSITION_TOP
		});
		
		if(GamePlayMenuHandler.isNext == true)
		{
			selectionPanel.SetActive (true);
		}
		// A saved value of n opens buttons 0 through n. With nothing saved (0) button 0 opens, and
		// with a value of 2 three buttons open. The Length check stops a saved value beyond the
		// last button from indexing out of range.
		for (int i = 0; i <= PlayerPrefs.GetInt ("UnLockLevels") && i < levelButtons.Length; i++) 
		{
			levelButtons [i].transform.GetChild (0).gameObject.SetActive (false);
			levelButtons [i].interactable = true;
		}
		
	}

	// Update is called once per frame
	void Update ()
	{
	
	}


	public void MissionNumber(int LevelNum)
	{
		LevelNumber = LevelNum;
		selectionPanel.GetComponent<AudioSource> ().Play ();
		LoadingPanel.SetActive (true);
		SceneManager.LoadScene (1);


	}

	public void Ok()
	{
		SceneManager.LoadScene ("NewGamePlay");
	}



	public void Back()
	{
		selectionPanel.SetActive (false);
		HZInterstitialAd.Show ();
	}

	public void Play()
	{
		MainMenuPanel.GetComponent<AudioSource> ().Play ();
		selectionPanel.SetActive (true);
		HZInterstitialAd.Show ();
	}


	public void Exit()
	{
		MainMenuPanel.GetComponent<AudioSource> ().Play ();
		exitpanel.SetActive (true);
		Chartboost.showInterstitial (CBLocation.Default);
	}


	public void Yes()
	{
		if (HZIncentivizedAd.IsAvailable ()) {
			HZIncentivizedAd.Show ();
		}
		Application.Quit ();
	}


	public void NO()
	{
		HZInterstitialAd.Show ();
		MainMenuPanel.GetComponent<AudioSource> ().Play ();
		exitpanel.SetActive (false);
	}
	public void RateUs()
	{
		MainMenuPanel.GetComponent<AudioSource> ().Play ();
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game");
	}

	public void More()
	{
		MainMenuPanel.GetComponent<AudioSource> ().Play ();
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}
}
