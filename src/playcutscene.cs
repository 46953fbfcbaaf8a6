/*
 * Starts with the cutscene running: Venoma, the usual sound and the player camera stay off until
 * Wapis runs. Update queues Wapis 2 seconds ahead; it turns the camera and Venoma back on and
 * hides the cutscene.
 */
using UnityEngine;

public class playcutscene : MonoBehaviour {

	public GameObject Venoma;
	public GameObject cutscene;
	public GameObject playercam;
	public GameObject ususalsound;

	void Start () 
	{
		Venoma.SetActive (false);
		ususalsound.SetActive (false);
		playercam.GetComponent<Camera>().enabled = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		Invoke ("Wapis", 2);
		
	}
	public void Wapis()
	{
		playercam.GetComponent<Camera>().enabled = true;
		Venoma.SetActive (true);
		cutscene.SetActive (false);
	}
}
