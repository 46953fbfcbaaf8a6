/*
 * On the player's entry, it detaches the Lizard, clears LizardController.called, plays Walk and
 * frees its rigidbody, then disables its own box trigger so this happens once. ReduceBusHealth
 * drains the bar by 0.2 per second of frame time.
 */
using UnityEngine;
using UnityEngine.UI;
public class schoolBusHandler : MonoBehaviour {

	public GameObject Lizard;
	public Image Schoolbushealth;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.CompareTag("Player"))
		{
			LizardController.called = false;
			Lizard.transform.parent=null;
			Lizard.GetComponent<Animator>().Play("Walk");
			Lizard.GetComponent<Rigidbody>().constraints =RigidbodyConstraints.None;
			GetComponent<BoxCollider>().enabled=false;
		}
	}

	public void ReduceBusHealth()
	{
		Schoolbushealth.fillAmount-=0.2f*Time.deltaTime;
		// At 60 fps each call removes about 0.0033, and at 0.1 or less it ends the game.
		if(Schoolbushealth.fillAmount<=0.1f)
		{
			GameObject.Find("PlayerHealth").GetComponent<PlayerHealthHandler>().GameOverFunction();
		}
	}
}
