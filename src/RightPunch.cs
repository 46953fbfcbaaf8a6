/*
 * Applies the player's punch to whatever trigger it touches, but only while
 * MyAnimationsHandler.punchoccured is set. The tag of the touched object picks the reaction. Enemy
 * and Enemy2 lose health through their own health components, octavious drains the shared
 * EnemyHealth bar, and Minions have their parent Animator disabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class RightPunch : MonoBehaviour {
	public  Animator Myanim;
	GameObject enemy;
	void Start () {
		enemy=GameObject.FindGameObjectWithTag("Enemy");
	}
	

	void Update () {
		
	}

	void OnTriggerEnter(Collider other)
	{

		// Enemy and Enemy2 hits clear punchoccured so one swing damages once, while octavious and
		// Minions hits leave it set.
		if(other.gameObject.CompareTag("Enemy") && MyAnimationsHandler.punchoccured==true)
		{
			MyAnimationsHandler.punchoccured=false;										
			GameObject.Find("SpiderPunchSound").GetComponent<AudioSource>().Play();
			other.gameObject.GetComponent<Animator>().Play("HitReaction");
			other.GetComponent<IndividualEnemyHealth>().ReduceEnemyHealth();

		}

		else if(other.gameObject.CompareTag("octavious") && MyAnimationsHandler.punchoccured==true)
		{
			GameObject.Find("SpiderKickSound").GetComponent<AudioSource>().Play();
			other.gameObject.GetComponent<Animator>().Play ("HitReaction");
			// Damage scales with frame time, so at 60 fps one hit removes about 0.017 from the
			// bar.
			GameObject.Find("EnemyHealth").GetComponent<Image>().fillAmount-=(1f)*Time.deltaTime;

		}
		else if(other.gameObject.CompareTag("Minions") && MyAnimationsHandler.punchoccured==true)
		{
			other.gameObject.GetComponentInParent<Animator>().enabled=false;
			GameObject.Find("SpiderKickSound").GetComponent<AudioSource>().Play();
		}
		// An object has a single tag, so at most one of these branches runs per contact.
		if(other.gameObject.CompareTag("Enemy2") && MyAnimationsHandler.punchoccured==true)
		{
			MyAnimationsHandler.punchoccured=false;										
			GameObject.Find("SpiderPunchSound").GetComponent<AudioSource>().Play();
			other.gameObject.GetComponent<Animator>().Play("HitReaction");
			other.GetComponent<IndividualEnemyHealth1>().ReduceEnemyHealth();

		}

	}
}
