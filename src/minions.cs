/*
 * Chases the Player every frame with the nav agent, playing Fire within stopping distance plus 10
 * and Run beyond it.
 */
using UnityEngine;

public class minions : MonoBehaviour {

	GameObject player;
	public UnityEngine.AI.NavMeshAgent agent;
	float distance;
	void Start () 
	{
		player = GameObject.FindGameObjectWithTag ("Player");
		
	}
	void Update ()
	{
		distance = Vector3.Distance (transform.position, player.transform.position);
		transform.LookAt (player.transform);
		agent.SetDestination (player.transform.position);
		// For example, a stopping distance of 5 fires at 15 units or closer.
		if (distance <= agent.stoppingDistance + 10)
		{
			GetComponent<Animator>().Play("Fire");
		}
		else
		{
			GetComponent<Animator>().Play("Run");
		}
	}
}
