/*
 * Calls the menu handler's level-complete function once, on the first frame the shared kill count
 * equals 3; count blocks repeats.
 */
using UnityEngine;

public class rooberone : MonoBehaviour {

	int count;
	void Start () 
	{
		count = 0;
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (GamePlayMenuHandler.EnemiesKilled == 3 && count == 0)
		{
			GameObject.Find("MenusHandler").GetComponent<GamePlayMenuHandler>().LevelCompletedFunctionn();
			count = 1;
		}
	}
}
