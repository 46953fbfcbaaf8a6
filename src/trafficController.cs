/*
 * Completes the level once at least four enemies are killed, with count stopping repeats. When the
 * player enters its trigger, it stops its spline movement, shows badmash and sets
 * followingController.istrigger.
 */
using UnityEngine;
using FluffyUnderware.Curvy;
public class trafficController : MonoBehaviour {
	public GameObject player;
	public GameObject badmash;
	int count;
	// Use this for initialization
	void Start () {
		count=0;
		Physics.IgnoreCollision(player.GetComponent<BoxCollider>(),GetComponent<Collider>());
	}
	
	// Update is called once per frame
	void Update () {
		if(GamePlayMenuHandler.EnemiesKilled>= 4 && count==0)
		{
			GameObject.Find ("MenusHandler").GetComponent<GamePlayMenuHandler> ().LevelCompletedFunctionn ();
			count=1;
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.CompareTag("Player"))
		{
			GetComponent<FluffyUnderware.Curvy.Controllers.SplineController>().enabled=false;
			// Any exception from activating badmash is swallowed, so istrigger is still set.
			try
			{
				badmash.SetActive(true);
			}
			catch
			{
				
			}

			followingController.istrigger = true;
		}
	}
	void OnTriggerExit(Collider other)
	{

	}
}
