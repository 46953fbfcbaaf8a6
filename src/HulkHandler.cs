/*
 * Drives an enemy that starts with the static called flag true. In that state it damages
 * PassengerBus through busController.ReduceBusHealth every two seconds, until the player enters
 * its trigger and sets left. While called is false, it turns toward and walks to the player,
 * unless the boss is dead or the player's Animator has "fly" set. A player entering the trigger
 * then repeats ActionJulk every three seconds, which sets called and plays a "RightHook".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HulkHandler : MonoBehaviour 
{

	public  GameObject PassengerBus;
	public GameObject  Player;

	public float MoveSpeed; 
	public float dist;
	bool left;
	bool playing;
	float rate = 2f;
	float starttime;
	
	public  static bool called;
	public static bool isdead;
	
	// Use this for initialization
	void Start ()
	{

		isdead = false;
		called = true;
		EnemyHealthHandler.EnemyDead = false;
		PlayerHealthHandler.isDead = false;

	}
	
	// Update is called once per frame
	void Update () 
	
	{	
		if (called && Time.time > starttime && left != true) {
			// starttime starts at 0, so the first bus hit lands on the first frame, then at
			// intervals of rate. For example, a hit at 10.1 s blocks the next one until after 12.1
			// s.
			starttime = Time.time + rate;

			
			PassengerBus.GetComponent<busController> ().ReduceBusHealth ();
			print ("TIme functionis Calling");
		}
		if (called == false && EnemyHealthHandler.EnemyDead == false && Player.GetComponent<Animator> ().GetBool ("fly") != true) {
			
			transform.LookAt (Player.transform);
			
			transform.position = Vector3.MoveTowards (transform.position, Player.transform.position, MoveSpeed);
			
		} else if (EnemyHealthHandler.EnemyDead == true) {
			CancelInvoke ("ActionJulk");
		}
		
	}
	IEnumerator HulkIntelligence()
	{
		playing = true;
		transform.LookAt (Player.transform);
		GetComponent<Animator> ().Play ("RightHook");
		// playing stays true for five seconds. A three-second ActionJulk repeat that arrives
		// during that time does not start a second hook.
		yield return new WaitForSeconds (5);
		
		playing = false;
	}
	void OnTriggerEnter(Collider other)
	{
		if (called == false  && EnemyHealthHandler.EnemyDead == false && PlayerHealthHandler.isDead != true && other.gameObject.CompareTag ("Player") ) {
			left = true;

			print ("TriggerEnter is Callling");
			InvokeRepeating ("ActionJulk", 0.5f, 3f);
		}
		
	}
	void ActionJulk()
	{
		called = true;
		if (playing != true) {
			StartCoroutine (HulkIntelligence ());
		}
	}

	void OnTriggerExit(Collider other)
	{
		if ( EnemyHealthHandler.EnemyDead == false && PlayerHealthHandler.isDead != true && other.gameObject.CompareTag ("Player")) {
			
		}
	}

	void IdleJulk()
	{
		called = false;
		GetComponent<Animator> ().Play ("idle");
	}
}
