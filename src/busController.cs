/*
 * On the player's entry, it clears HulkHandler.called, starts the Hulk walking and frees its
 * rigidbody, then disables its own sphere trigger. ReduceBusHealth drains the bus bar by 0.2 per
 * second of frame time.
 */
using UnityEngine;
using UnityEngine.UI;

public class busController : MonoBehaviour {
	public GameObject Hulk;
	public Image bushealth;
	public GameObject Cube;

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
			HulkHandler.called = false;
			Hulk.GetComponent<Animator>().Play("Walk");
			Hulk.GetComponent<Rigidbody>().constraints =RigidbodyConstraints.None;
			GetComponent<SphereCollider>().enabled=false;
		}
	}

	public void ReduceBusHealth()
	{
		bushealth.fillAmount-=0.2f*Time.deltaTime;
		// At 0.1 or less, it ends the game through PlayerHealthHandler and shows Cube.
		if(bushealth.fillAmount<=0.1f)
		{
			GameObject.Find("PlayerHealth").GetComponent<PlayerHealthHandler>().GameOverFunction();
			Cube.SetActive(true);
		}
	}
}
