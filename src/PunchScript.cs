/*
 * When the player enters this trigger, it plays the punch sound and hit reaction and takes 0.5
 * times the frame time off the PlayerHealth bar, about 0.0083 at 60 fps.
 */
using UnityEngine;
using UnityEngine.UI;
public class PunchScript : MonoBehaviour {
	public  Animator myanim;
	float firsthit;
	float hitrate=2f;
	void Start () {
		
	}
	

	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.CompareTag("Player"))
		{
			firsthit = Time.time+hitrate;
			GameObject.Find("MonsterPunchSound").GetComponent<AudioSource>().Play();
			other.GetComponent<Animator>().SetTrigger("HitReaction")  ;     
			GameObject.Find("PlayerHealth").GetComponent<Image>().fillAmount-=0.5f*Time.deltaTime;
			print("Player Hitted");					 
		}
	}
}
