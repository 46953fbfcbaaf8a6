/*
 * Handles the player's attacks and web shooting. Kick and Punch, from buttons or the K and P keys,
 * play attack animations and raise the static KickOccured and punchoccured flags that hit triggers
 * such as KickScript read. A shared timer clears those flags two seconds after the latest attack.
 * Update disables each attack button while its animation state plays, fires webs while firing is
 * set, and lifts the player while Up is held in fly mode.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

public class MyAnimationsHandler : MonoBehaviour 
{

	public static bool KickOccured;
	public static bool punchoccured;
	//for Camera
	public GameObject mycamera;

	//Animations Stuff
	public GameObject Player;


	public Button kick ;
	public Button punch ;
	public int timeoutDestructor;
	public GameObject particles;
	public Transform spawnPoint;
	public Text text;
	public static bool fire1;
	bool firefist;
	public GameObject web;
	Animator anim;
	public static int webb;
	int num;
	bool goUp ;
	float nextfire;
	bool firing;
	float fireRate = 0.3f;
	

	// Use this for initialization
	void Start ()
	{

		webb = 15;


		anim = GetComponent<Animator> ();
	}
   
	// Update is called once per frame
	void Update ()
	{
		if (firing == true) {
			// nextfire gates the shots to one per fireRate. Each tick spawns particles immediately
			// and starts bolts, which spawns more particles and a web 0.3 s later.
			if (Time.time >= nextfire) {
				nextfire = Time.time + fireRate;

				StartCoroutine (bolts ());
				GetComponent<AudioSource> ().Play ();
				Instantiate (particles, spawnPoint.position, Quaternion.identity);
			}
		}
		if (goUp) {
			// Adds 10 units per frame, not per second, for as long as goUp stays set.
			Player.transform.position = new Vector3 (Player.transform.position.x, Player.transform.position.y + 10, Player.transform.position.z);
		}

		if (anim.GetCurrentAnimatorStateInfo (0).IsName ("RightPunch") || anim.GetCurrentAnimatorStateInfo (0).IsName ("LeftPunch") ) 
		{
			punch.interactable = false;
		}
		else if (!anim.GetCurrentAnimatorStateInfo (0).IsName ("RightPunch") || !anim.GetCurrentAnimatorStateInfo (0).IsName ("LeftPunch") ) 
		{
			punch.interactable = true;	
		}
		if (anim.GetCurrentAnimatorStateInfo (0).IsName ("RightKick") || anim.GetCurrentAnimatorStateInfo (0).IsName ("LeftKick") ) 
		{
			kick.interactable = false;
		}
		else if (!anim.GetCurrentAnimatorStateInfo (0).IsName ("RightKick") || !anim.GetCurrentAnimatorStateInfo (0).IsName ("LeftKick") ) 
		{
			kick.interactable = true;	
		}

		if (Input.GetKeyDown (KeyCode.P)) 
		{
			Punch ();	
		}
		if (Input.GetKeyDown (KeyCode.K)) {
			Kick ();
		}
		if (Input.GetKeyDown (KeyCode.T)) {
			anim.Play ("ThrowWeb");
		}


	}

	public void Kick()
	{
		if (PlayerHealthHandler.isDead != true) {
			KickOccured = true;
			// Every kick and punch starts the reset over, so a later attack keeps its whole hit window.
			CancelInvoke ("falseEverything");
			Invoke ("falseEverything", 2f);
			Player.GetComponent<Animator> ().Play ("RightKick");
		}


	}


	public void Punch()
	{
		if (PlayerHealthHandler.isDead != true) {
			print ("punch function is calling");
			punchoccured = true;
			CancelInvoke ("falseEverything");
			Invoke ("falseEverything", 2f);
			// num alternates the punches. At 0 it plays RightPunch and becomes 1. At 1 it plays
			// LeftPunch, reaches 2 and resets to 0.
			if (num < 1) {
				Player.GetComponent<Animator> ().Play ("RightPunch");

			} else {
				Player.GetComponent<Animator> ().Play ("LeftPunch");
			}
			num++;
			if (num > 1) {
				num = 0;
			}
		}
	}

	void falseEverything()
	{
		punchoccured = false;
		KickOccured = false;
	}

	public void Up()
	{
		if (GetComponent<Animator> ().GetBool ("fly") == true) 
		{
			
			goUp = true;
		}
	}

	public void UpStop()
	{
		goUp = false;
	}

	public void ThrowWeb ()
	{

	}

	public void InstantiateWeb()
	{
		
		firing = true;
		anim.SetBool ("fire", false);
		anim.Play ("ThrowWeb");
		
	}

	public void InstantiateWeboff()
	{
		firing = false;
		anim.SetBool ("fire", true);
		Debug.Log ("debug1111." + firefist);
	}


	IEnumerator bolts()
	{
		yield return new WaitForSeconds (0.3f);
		print ("Web is instantiated ");
		Instantiate (particles, spawnPoint.position, Quaternion.identity);
		Instantiate (web, spawnPoint.transform.position, Player.transform.rotation);

	}
}
