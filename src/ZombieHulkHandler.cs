/*
 * Resets the static enemy and player death flags at start. On the first player entry into the
 * trigger, it begins playing Idle after 1 second and then every 8 seconds, but only while both are
 * alive.
 */
using UnityEngine;

public class ZombieHulkHandler : MonoBehaviour {
	bool called;

	// Use this for initialization
	void Start () {
		EnemyHealthHandler.EnemyDead= false;
		PlayerHealthHandler.isDead=false;

	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.CompareTag("Player") && called==false && EnemyHealthHandler.EnemyDead==false)
		{
			called=true;
			InvokeRepeating("ZombieHulkFight",1,8f);
		}
	
	}

	void ZombieHulkFight()
	{
		if(EnemyHealthHandler.EnemyDead==false && PlayerHealthHandler.isDead==false)
		{
			GetComponent<Animator>().Play("Idle");
		}
	}

}
