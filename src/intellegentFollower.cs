/*
 * Switches an enemy from spline patrol to nav-mesh chasing once the player is within 200 units.
 * Inside the agent's stopping distance plus 10, it halts, faces the player and plays Fire at most
 * every 2 seconds, as long as both are alive and the player's fly flag is off. Farther out, a
 * living enemy plays Run instead.
 */
using UnityEngine;
using UnityEngine.AI;

public class intellegentFollower : MonoBehaviour {


	float distance;
	GameObject player;
	NavMeshAgent agent;
	bool fire;
	float startfire;
	float nextfire = 2f;
	Animator  anim;
	Animator panim;
	// Use this for initialization
	void Start () {
		PlayerHealthHandler.isDead = false;
		agent=GetComponent<NavMeshAgent>();
		player = GameObject.FindGameObjectWithTag("Player");
		anim=GetComponent<Animator>();
		panim=player.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		distance=Vector3.Distance(transform.position,player.transform.position);

		if(distance<=200)
		{
			GetComponent<FluffyUnderware.Curvy.Controllers.SplineController>().enabled=false;
			// The agent is enabled again every frame in range, so when the player moves out of the
			// firing radius the chase resumes.
			GetComponent<NavMeshAgent>().enabled=true;
			agent.SetDestination(player.transform.position);
				
			// With a stopping distance of 5, firing starts at 15 units or closer.
			if(distance<=agent.stoppingDistance+10)
			{
				GetComponent<NavMeshAgent>().enabled=false;
				print("distance is less than stopping distance");
				if(Time.time > startfire && GetComponent<IndividualEnemyHealth>().isDead==false && PlayerHealthHandler.isDead==false && panim.GetBool("fly")==false)
				{
					transform.LookAt(player.transform);
					startfire=nextfire+Time.time;
					anim.Play("Fire");
				}

			}
			else if(GetComponent<IndividualEnemyHealth>().isDead==false)
			{	
				anim.Play("Run");
			}

		}

	}



}
