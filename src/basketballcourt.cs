/*
 * Holds the static activateBob flag true while a Player-tagged collider is inside this trigger, so
 * other scripts can read it.
 */
using UnityEngine;

public class basketballcourt : MonoBehaviour {
	public static bool  activateBob;
	void Start () {
		
	}
	
	void Update () {
		
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.CompareTag("Player"))
		{
			activateBob=true;
		}
	}

	void OnTriggerExit(Collider other)
	{
		if(other.gameObject.CompareTag("Player"))
		{
			activateBob=false;
		}
	}
}
