/*
 * Drives an enemy that starts with the static called flag true. In that state it damages SchoolBus
 * through schoolBusHandler.ReduceBusHealth every two seconds, until the player enters its trigger
 * and sets left. While called is false, it chases the player on the player's height, unless the
 * boss is dead or the player is flying. A player entering the trigger starts ActionJulk repeating
 * every three seconds, which plays "RightHook" through the coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LizardController : MonoBehaviour 
{
	public  GameObject SchoolBus;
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
			starttime = Time.time + rate;
			
			
			SchoolBus.GetComponent<schoolBusHandler> ().ReduceBusHealth ();
			print ("TIme functionis Calling");
		}
		if (called == false && EnemyHealthHandler.EnemyDead == false && Player.GetComponent<Animator> ().GetBool ("fly") != true) {
			
			transform.LookAt (Player.transform);
			// Copying the player's height first leaves MoveTowards closing only the horizontal
			// distance. Each frame moves at most MoveSpeed units.
			transform.position = new Vector3 (transform.position.x, Player.transform.position.y, transform.position.z);
			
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
		// The seven-second hold outlasts the three-second repeat. With the first ActionJulk at 0.5
		// s, the calls at 3.5 s and 6.5 s are skipped, and the next hook starts at 9.5 s.
		yield return new WaitForSeconds (7);
		
		playing = false;
	}
	void OnTriggerEnter(Collider other)
	{
		if (called == false  && EnemyHealthHandler.EnemyDead == false && PlayerHealthHandler.isDead != true && other.gameObject.CompareTag ("Player") ) {
			left = true;
			// Setting called here stops the chase in the same frame, before the first ActionJulk
			// fires 0.5 s later.
			called = true;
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
