/*
 * Watches the player's health bar image, kept in a static field so other scripts can reach it. On
 * the first frame the bar reaches zero, it sets the static isDead flag, flattens the capsule
 * collider and plays the death animation. It then schedules GameOverFunction for four seconds
 * later, which hides the map, shows the failed panel and shows interstitial ads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Heyzap;
using ChartboostSDK;
using GameAnalyticsSDK;

public class PlayerHealthHandler : MonoBehaviour {

	public static Image health;
	public GameObject Player;
	public static bool  isDead;
	public GameObject LevelFailedPanel;
	bool iscalled=false;
	public GameObject  map;
	void Start () {

        CBExternal.cacheInterstitial(CBLocation.Default);
        health = GetComponent<Image>();
	}

	void Update () {

		// iscalled stops the death sequence from repeating on every later frame.
		if(health.fillAmount<=0 && !iscalled)
		{
			iscalled=true;
			isDead=true;
			Player.GetComponent<CapsuleCollider>().height=0.1f;
			Player.GetComponent<CapsuleCollider>().direction=2;
			Player.GetComponent<Animator>().SetBool("Dead",true);
			Invoke("GameOverFunction",4);
			Debug.Log("ddd");
		}
	
	}

	public void GameOverFunction()
	{
		
		map.SetActive (false);
		LevelFailedPanel.SetActive(true);

		if (Chartboost.hasInterstitial(CBLocation.Default))
		{
			Chartboost.showInterstitial (CBLocation.Default);
		}
		Chartboost.showInterstitial (CBLocation.Default);
		HZInterstitialAd.Show ();

	}
	IEnumerator capon()
	{
		yield return new WaitForSeconds (2);
	}

}
