/*
 * Applies the player's kick to whatever enters this trigger, but only while
 * MyAnimationsHandler.KickOccured is set. "Enemy" and "Enemy2" targets play HitReaction and lose
 * health through their own health components. The "octavious" boss drains the "EnemyHealth" bar,
 * and "Minions" have their parent Animator disabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class KickScript : MonoBehaviour 
{
	GameObject enemy;
	// Use this for initialization
	void Start ()
	{
		enemy = GameObject.FindGameObjectWithTag ("Enemy");
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.CompareTag("Enemy") && MyAnimationsHandler.KickOccured == true) 
		{
			GameObject.Find ("SpiderKickSound").GetComponent<AudioSource> ().Play ();
			other.gameObject.GetComponent<Animator>().Play ("HitReaction");
			other.GetComponent<IndividualEnemyHealth> ().ReduceEnemyHealth();
			Debug.Log("kick worked");
			other.gameObject.GetComponent<Animator> ().SetBool ("hitted", false);
			
		} else if(other.gameObject.CompareTag("octavious") && MyAnimationsHandler.KickOccured == true)
		{
			GameObject.Find ("SpiderKickSound").GetComponent<AudioSource> ().Play ();
			other.gameObject.GetComponent<Animator>().Play ("HitReaction");
			// The drain is scaled by Time.deltaTime, so one trigger entry removes a single frame's
			// share. At 60 fps that is about 0.017 of a full bar, and the amount changes with
			// frame rate.
			GameObject.Find("EnemyHealth").GetComponent<Image>().fillAmount -= 1f * Time.deltaTime;

		}
		if (other.gameObject.CompareTag ("Minions")&& MyAnimationsHandler.KickOccured == true) 
		{
			other.gameObject.GetComponentInParent<Animator>().enabled = false;
			GameObject.Find ("SpiderKickSound").GetComponent<AudioSource> ().Play ();
		}
		if (other.gameObject.CompareTag("Enemy2") && MyAnimationsHandler.KickOccured == true) 
		{
			GameObject.Find ("SpiderKickSound").GetComponent<AudioSource> ().Play ();
			other.gameObject.GetComponent<Animator>().Play ("HitReaction");
			other.GetComponent<IndividualEnemyHealth1> ().ReduceEnemyHealth();
			other.gameObject.GetComponent<Animator> ().SetBool ("hitted", false);

		}
	
	}

}
