using UnityEngine;

public class Wargayewai : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Hides Purse at exactly two kills; once it is inactive, Find returns null.
		if (GamePlayMenuHandler.EnemiesKilled == 2 ) 
		{
			GameObject purse = GameObject.Find ("Purse");
			if (purse != null)
			{
				purse.SetActive (false);
			}
		}
	}
}
