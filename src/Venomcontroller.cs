/*
 * Drives a boss that faces the Player every frame and picks an animation by distance. When its
 * health image empties, it plays Death, and four seconds later it shows the congratulations screen
 * and hides the camera, controls and minimap.
 */
using UnityEngine;
using UnityEngine.UI;

public class Venomcontroller : MonoBehaviour {
	
	public GameObject web;
	public Transform pos;
	public UnityEngine.AI.NavMeshAgent agent;

	private GameObject Player;

	public GameObject ehealth;
	public GameObject mhealth;

	public GameObject congratulations;
	public GameObject trdpersoncam;
	public GameObject controlcanvas;
	public GameObject minimap ;

	private float distance;
	private int count;
	
	void Start()
	{
		count = 0;
		Player = GameObject.FindGameObjectWithTag ("Player");
		ehealth.SetActive (true);
	}
	void Update () 
	{
		transform.LookAt (Player.transform.position);
		distance = Vector3.Distance (transform.position , Player.transform.position);
		// With stopping distance S, Web plays when the distance is between S−70 and S+10; at S =
		// 80 that is 10 to 90 units.
		if (distance <= agent.stoppingDistance + 10 && distance >= agent.stoppingDistance - 70 && PlayerHealthHandler.isDead == false && EnemyHealthHandler1.EnemyDead == false) 
		{
			GetComponent<Animator> ().Play ("Web");
		}
		// The count flag makes this fire once, so the Invoke is queued only a single time.
		if (mhealth.GetComponent<Image>().fillAmount <= 0 && count == 0) 
		{
			
			GetComponent<Animator> ().Play ("Death");

			Invoke ("congratsman", 4f);
		

			count = 1;
		}
		// A later Play in the same frame replaces an earlier one, so at exactly S+10, Idle wins
		// over Web.
		if (distance >= agent.stoppingDistance + 10 && PlayerHealthHandler.isDead == false && EnemyHealthHandler1.EnemyDead == false)
		{
			GetComponent<Animator>().Play("Idle");
		}
		if (GameObject.Find("PlayerHealth").GetComponent<Image>().fillAmount <= 0 && EnemyHealthHandler1.EnemyDead == false) 
		{
			GetComponent<Animator>().Play("Maujan");
		}
		if (distance <= agent.stoppingDistance - 70 && PlayerHealthHandler.isDead == false && EnemyHealthHandler1.EnemyDead == false) 
		{
			GetComponent<Animator> ().Play ("Punch");
		}
	
	}
	public void throwweb()
	{
		Instantiate (web, pos.position, pos.rotation);
	}

	public void congratsman()
	{
		congratulations.SetActive (true);
		print ("timeup is calling");
		PlayerHealthHandler.isDead = true;
		trdpersoncam.SetActive (false);
		controlcanvas.SetActive (false);
		minimap.SetActive (false);
	}
}
