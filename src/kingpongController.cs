/*
 * Runs a boss that idles until the player first touches its trigger. It then detaches two cars,
 * plays Walk and moves straight at the player. Within 30 units it stops advancing and calls
 * ActionJulk every 3 seconds. ActionJulk starts the RightHook coroutine only once the previous one
 * has finished its 7-second wait. When the enemy dies, the repeat is cancelled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class kingpongController : MonoBehaviour
{
	public GameObject Player;
	public float MoveSpeed;
	public float dist;
	bool called;
	public static bool  isdead;
	public GameObject car1;
	public GameObject car2;
	bool  playing=false;
	bool once;
	// Use this for initialization
	void Start ()
	{
		isdead=false;
		called=false;
		EnemyHealthHandler.EnemyDead=false;
		PlayerHealthHandler.isDead=false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		float distance = Vector3.Distance(transform.position,GameObject.FindGameObjectWithTag("Player").transform.position);
		if(called && EnemyHealthHandler.EnemyDead==false && PlayerHealthHandler.isDead==false)
		{
			transform.LookAt(Player.transform);
			// MoveTowards steps MoveSpeed units per frame, so 0.5 at 60 fps covers 30 units a
			// second.
			transform.position = Vector3.MoveTowards(transform.position,Player.transform.position,MoveSpeed);
		}
		else if(EnemyHealthHandler.EnemyDead==true)
		{
			CancelInvoke ("ActionJulk");
		}
		if(distance<=30 && called==true)
		{
			// Clearing called both stops the walk and makes InvokeRepeating get scheduled only
			// once.
			called=false;
			InvokeRepeating("ActionJulk",0.5f,3);
		}
	}

	IEnumerator HulkIntelligence()
	{
		playing = true;

		transform.LookAt(Player.transform);
		GetComponent<Animator>().Play("RightHook");
		yield return new WaitForSeconds (7);
		playing = false;

	}
	void OnTriggerEnter(Collider other)
	{
		if(called==false && once==false && EnemyHealthHandler.EnemyDead==false && PlayerHealthHandler.isDead==false && other.gameObject.CompareTag("Player"))
		{
			// once stops the trigger from restarting the walk after called is cleared at close
			// range.
			once = true;
			car1.transform.parent = null;
			car2.transform.parent = null;
			called=true;
			print ("TriggerEnter is Callling");
			GetComponent<Animator>().Play("Walk");
		}
	}

	void ActionJulk()
	{
		// playing stays true for the coroutine's whole 7 seconds, so some 3-second ticks pass
		// without a new hook.
		if (playing==false) {
			StartCoroutine (HulkIntelligence ());
		}
	}

	void IdleJulk()
	{
		called=false;
		GetComponent<Animator>().Play("idle");
	}

}
