using UnityEngine;

public class controlswing : MonoBehaviour {

	private GameObject spiderman;
	bool start;
	bool stop;
	Animator anim;
	void Start () {
		spiderman = GameObject.FindGameObjectWithTag ("Player");
	}
	
	void FixedUpdate () {
		if (start) 
		{
			spiderman.GetComponent<Animator> ().Play ("Swing");
			spiderman.GetComponent<Rigidbody> ().useGravity = false;

			// While start holds, each physics step queues another lift one second later.
			Invoke("uperja", 1f);

            

		}
		if (stop) 
		{
			spiderman.GetComponent<Animator> ().Play ("Land");

			stop = false;
		}
		if (!start) 
		{
			// Gravity returns a second after swinging ends, queued every step while not swinging.
			Invoke("upernaja", 1f);
		}
	}
	public void swing()
	{
		// Gravity returns queued before the swing would fire during it.
		CancelInvoke ("upernaja");
		start = true;
		stop = false;
	}
	public void noswing()
	{
		// Lifts queued during the swing would go on after release.
		CancelInvoke ("uperja");
		stop = true;
		start = false;
	}

	public void uperja()
	{
		spiderman.transform.Translate (0f , 2f , 4f);

	}

	public void upernaja()
	{
		spiderman.GetComponent<Rigidbody> ().useGravity = true;
	}
}
