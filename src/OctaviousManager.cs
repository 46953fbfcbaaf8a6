/*
 * Controls the boss. The first frame activateOctavious is set, it enables its NavMeshAgent and
 * collider and hides cube. Otherwise, once EnemyCountt has counted 11 kills, it chases the player
 * and plays "Fire" at most every 0.5 s. This happens only while its health bar is above half,
 * neither side is dead and the player is not flying. At half health or below, it heads for the car
 * instead. OcatviousFire spawns bullet and muzzle at spawnPoint.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public class OctaviousManager : MonoBehaviour 
{

	GameObject player;
	bool activated;
	float startfire;
	Animator panim;
	Animator anim;
	public GameObject bullet;
	public Transform spawnPoint;
	public GameObject cube;
	public GameObject health;
	NavMeshAgent agent;
	public  GameObject car;
	public GameObject muzzle;
	bool move;
	float nextfire = 0.5f;
	bool firing;
	// Use this for initialization
	void Start () 
	{
		PlayerHealthHandler.isDead = false;
		player = GameObject.FindGameObjectWithTag ("Player");
		panim = player.GetComponent<Animator> ();
		anim = GetComponent<Animator> ();
		agent = GetComponent<NavMeshAgent> ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (move == true) 
		{
			car.GetComponent<Rigidbody> ().AddForce (Vector3.forward);
		}
		if(health.GetComponent<Image>().fillAmount <= 0.5)
		{
			agent.SetDestination (car.transform.position);
			transform.LookAt (car.transform);
		}
		else
		{
		transform.LookAt (player.transform);

		}
		if (GamePlayMenuHandler.activateOctavious == true && activated != true) 
		{
			agent.enabled = true;
			activated = true;
			cube.SetActive (false);
			GetComponent<CapsuleCollider> ().enabled = true;

		} else if (GamePlayMenuHandler.enemieskilledd >= 11 && health.GetComponent<Image> ().fillAmount > 0.5 && Time.time > startfire && EnemyHealthHandler.EnemyDead != true && PlayerHealthHandler.isDead != true && panim.GetBool ("fly") != true) {
			agent.SetDestination (player.transform.position);
			health.SetActive (true);
			// nextfire holds the interval, not a time. A Fire at Time.time 20 blocks the next
			// until after 20.5.
			startfire = nextfire + Time.time;
			anim.Play("Fire");
		}

	}

	void OnTriggerEnter(Collider other)
	{
		
		if (other.gameObject.CompareTag ("Car") && EnemyHealthHandler.EnemyDead == true) 
		{
			gameObject.SetActive (false);
			move = true;


		}
	}

	public void OcatviousFire()
	{
		Instantiate (bullet, spawnPoint.transform.position, Quaternion.identity);
		GetComponent<AudioSource> ().Play ();
		Instantiate (muzzle, spawnPoint.transform.position, Quaternion.identity);
	}
}
