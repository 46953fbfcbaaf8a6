/*
 * Runs the level countdown shown in timetext. It starts at 180 seconds, or 480 on level 4 and 120
 * on level 3. It only counts down while the player is alive, the level is not completed and the
 * off pause flag is clear. When time reaches zero with the enemy still alive, it hides the map,
 * shows an interstitial and the time-up panel, and marks the player dead, which also halts the
 * countdown.
 */
using UnityEngine;
using UnityEngine.UI;
using Heyzap;
using ChartboostSDK;
using GameAnalyticsSDK;

public class TimeController : MonoBehaviour {
	public GameObject timeUpPane;
	public Text timetext;
	public GameObject map;
	int count;
	bool off;
	float time = 180;
	public GameObject player;

	// Use this for initialization
	void Start () {
		off = false;
		count = 0;
		if(LevelHandler.LevelNumber==4)
		{
			time = 480;
		}
		if(LevelHandler.LevelNumber==3)
		{
			time = 120;
		}
		CBExternal.cacheInterstitial (CBLocation.Default);
	}

	// Update is called once per frame
	void Update () {
		Debug.Log ("lvel time" + LevelHandler.LevelNumber);

		if(PlayerHealthHandler.isDead==false && GamePlayMenuHandler.isCompleted==false && time>0 && !off){
			time -= Time.deltaTime;
		}
		timetext.text = time.ToString("F1");

		// count lets the time-up sequence run only once. Because the last subtraction is not
		// clamped, time can stop slightly below zero, for example 0.01 - 0.016 = -0.006.
		if(time<=0 && EnemyHealthHandler.EnemyDead==false && count==0){
			count=1;
			Debug.Log ("timessssss");
			print ("timeup is calling");
			map.SetActive(false);
			if (Chartboost.hasInterstitial (CBLocation.Default)) {
				Chartboost.showInterstitial (CBLocation.Default);
			}
			Chartboost.showInterstitial (CBLocation.Default);
			timeUpPane.SetActive(true);
			PlayerHealthHandler.isDead=true;
		}

	}

	public void TimeUpFunction()
	{
		if (Chartboost.hasInterstitial (CBLocation.Default)) {
			Chartboost.showInterstitial (CBLocation.Default);
		}
		Chartboost.showInterstitial (CBLocation.Default);
		timeUpPane.SetActive (true);
		PlayerHealthHandler.isDead=true;
	}



	public void RateUs()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game");
	}

	public void pauseddd()
	{
		off = true;

		Debug.Log ("paused");
		Time.timeScale = 0;

		// While paused, the player carries a different tag, so lookups for "Player" miss it until
		// resumeddd restores the tag.
		player.gameObject.tag = "good";
	}
	public void resumeddd()
	{
		
		Debug.Log ("resumed");
		off = false;
		Time.timeScale = 1;

		player.gameObject.tag = "Player";
	}


}
