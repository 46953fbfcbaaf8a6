using UnityEngine;

public class hulkKick : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.CompareTag("PassengerBus"))
		{
			// Adds a small push of 5 along z each time a bus enters.
			other.gameObject.GetComponent<Rigidbody>().AddForce(0,0,5);
		}
	}
}
