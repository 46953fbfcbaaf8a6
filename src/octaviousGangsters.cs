/*
 * Makes a spline-following gunman halt when the player enters its trigger and shoot while the
 * player stays inside. When the player leaves, it resumes walking at speed 8. While firing, it
 * replays Fire at most every 2 seconds, as long as both are alive and the player's fly flag is
 * off. The bullet, sound and muzzle come from OctaviousGangsterFire, which Update never calls.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using FluffyUnderware.Curvy.Controllers;
public class octaviousGangsters : MonoBehaviour {
	public GameObject bullet;
	public Transform spawnPoint;
	public GameObject muzzle;
	public GameObject health;
	public GameObject car;
	bool fire;
	float startfire;
	GameObject player;
	NavMeshAgent agent;
	Animator  anim,panim;
	float nextfire = 2f;
	// Use this for initialization
	void Start ()
	{
		player = GameObject.FindGameObjectWithTag("Player");
		anim=GetComponent<Animator>();
		panim=GameObject.FindGameObjectWithTag("Player").GetComponent<Animator>();
		agent=gameObject.GetComponent<NavMeshAgent>();

	}
	
	// Update is called once per frame
	void Update () {
		
		// At Time.time 5, startfire becomes 7, so the next Fire waits until after 7.
		if(fire==true && Time.time > startfire && GetComponent<IndividualEnemyHealth1>().isDead==false && PlayerHealthHandler.isDead==false && panim.GetBool("fly")==false)
		{
			transform.LookAt(player.transform);
			startfire=nextfire+Time.time;
			anim.Play("Fire");
		}

	}
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.CompareTag("Player"))
		{
			GetComponent<SplineController>().Speed=0;
			fire=true;
		}
	
	}

	void OnTriggerExit(Collider other)
	{
		if(other.gameObject.CompareTag("Player"))
		{
			anim.Play("Walk");
			GetComponent<SplineController>().Speed=8;
			fire=false;
		}

	}

	public void OctaviousGangsterFire()
	{
		print("Robber Fire Called");
		GetComponent<AudioSource>().Play();
		Instantiate(bullet, spawnPoint.position, Quaternion.identity);
		// This class only activates the muzzle object and never deactivates it.
		muzzle.SetActive(true);
	}
}
