/*
 * Ends the level when the player collides with this object after at least two kills. It flags
 * completion, calls the menu's level-completed function, shows interstitials and deactivates
 * itself.
 */
using UnityEngine;
using Heyzap;
using ChartboostSDK;
using GameAnalyticsSDK;

public class touchGirl : MonoBehaviour {
	bool finished;
	GameObject player;
	// Use this for initialization
	void Start () {
        CBExternal.cacheInterstitial(CBLocation.Default);
        player=GameObject.FindGameObjectWithTag("Player");

		// Collisions with the player's box collider are ignored, so only the player's other
		// colliders can reach OnCollisionEnter.
		Physics.IgnoreCollision(player.GetComponent<BoxCollider>(),GetComponent<Collider>());
	
	}
	
	// Update is called once per frame
	void Update () {
		if(GamePlayMenuHandler.allkilled==true)
		{
			finished=true;
		}
	}

	void OnCollisionEnter(Collision other)
	{
		if (other.gameObject.CompareTag ("Player") && GamePlayMenuHandler.EnemiesKilled >= 2)
		{
			GamePlayMenuHandler.isCompleted = true;
			GameObject.Find ("MenusHandler").GetComponent<GamePlayMenuHandler> ().LevelCompletedFunctionn ();

			if (Chartboost.hasInterstitial(CBLocation.Default))
			{
				Chartboost.showInterstitial (CBLocation.Default);
			}
			Chartboost.showInterstitial (CBLocation.Default);
			HZInterstitialAd.Show ();

			gameObject.SetActive (false);
		} 
		// Any collision at exactly two kills tilts the object 5 degrees about X.
		if(GamePlayMenuHandler.EnemiesKilled==2)
		{
			transform.Rotate (new Vector3(5,0,0));
		}

	}
}
