using UnityEngine;

public class waterGameOver : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.CompareTag("Player"))
		{
			// Sets the death flag before the game-over call, so timers and attacks stop as well.
			PlayerHealthHandler.isDead=true;
			GameObject.Find("PlayerHealth").GetComponent<PlayerHealthHandler>().GameOverFunction();
		}
	}
}
