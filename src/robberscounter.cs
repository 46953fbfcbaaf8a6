/*
 * Caches a Chartboost interstitial for the default location at Start. The first frame the shared
 * kill count equals 3, it calls the menu handler's level-complete function once.
 */
using UnityEngine;

public class robberscounter : MonoBehaviour {

    int count;

	// Use this for initialization
	void Start ()
    {
        count = 0;
        ChartboostSDK.CBExternal.cacheInterstitial(ChartboostSDK.CBLocation.Default);
	}
    void Update () 
    {
        if (GamePlayMenuHandler.EnemiesKilled == 3 && count == 0)
        {
            GameObject.Find("MenusHandler").GetComponent<GamePlayMenuHandler>().LevelCompletedFunctionn();
            count = 1;
        }
	}
}
