using UnityEngine;

public class lookatscript : MonoBehaviour {

	GameObject player;
	void Start () 
	{
		player = GameObject.FindGameObjectWithTag ("Player");

	}
	
	// Update is called once per frame
	void Update () 
	{
		// Turns this object toward the player every frame, pitch included.
		transform.LookAt (player.transform);
		
	}
}
