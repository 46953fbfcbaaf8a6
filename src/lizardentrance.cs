using UnityEngine;

public class lizardentrance : MonoBehaviour {

	public GameObject Lizard;
	GameObject player;
	// Use this for initialization
	void Start () {
		player = GameObject.FindGameObjectWithTag ("Player");
		// Ignores contacts between the player's BoxCollider and this collider.
		Physics.IgnoreCollision (player.GetComponent<BoxCollider> (), GetComponent<Collider> ());
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.CompareTag ("Player")) {
			// Lizard appears when a Player-tagged collider enters.
			Lizard.SetActive (true);
		}
	}
}
