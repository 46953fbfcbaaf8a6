/*
 * Waits for the robber's health component to report death. Then it stops the robber's spline
 * movement if it has one, shows this object's first child, attaches the object to the robber at
 * the loc pose and spins it 5 degrees about X every frame.
 */
using UnityEngine;

public class diamondbagscript : MonoBehaviour {
	public GameObject robber;
	public Transform loc;
	IndividualEnemyHealth robberHealth;
	bool  robberDead;
	bool canRotate;
	// Use this for initialization
	void Start () {
		robberDead = false;
		robberHealth=robber.GetComponent<IndividualEnemyHealth>();
	}
	
	// Update is called once per frame
	void Update () {
		print (GamePlayMenuHandler.allkilled);
		if(robberHealth.isDead==true && robberDead==false)
		{
			if(robber.GetComponent<FluffyUnderware.Curvy.Controllers.SplineController>())
				robber.GetComponent<FluffyUnderware.Curvy.Controllers.SplineController>().enabled=false;

			transform.GetChild(0).gameObject.SetActive(true);
			// robberDead latches, so the reparent and the snap to loc happen only once.
			robberDead = true;
			transform.parent = null;
			transform.parent = robber.transform;
			transform.position = loc.position;
			transform.rotation = loc.rotation;
			canRotate=true;
		}
		if(canRotate)
		{
			transform.Rotate (new Vector3(5,0,0));
		}
	}
}
