using UnityEngine;

public class colliderfinisher : MonoBehaviour {

	private GameObject Player;

	public void Start () 
	{
		Player = GameObject.FindGameObjectWithTag ("Player");
		// Turns off the player's BoxCollider; nothing here re-enables it.
		Player.GetComponent<BoxCollider> ().enabled = false;
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
