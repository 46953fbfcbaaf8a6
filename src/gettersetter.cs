/*
 * Hides disable at Start; Update queues Disablethem 12 seconds ahead every frame, and that call
 * swaps the two objects' visibility.
 */
using UnityEngine;

public class gettersetter : MonoBehaviour {

	public GameObject enable;
	public GameObject disable;
	void Start () 
	{
		disable.SetActive (false);

	}
	
	// Update is called once per frame
	void Update ()
	{
		Invoke ("Disablethem" , 12f);
		
	}
	public void Disablethem()
	{
		disable.SetActive (true);
		enable.SetActive (false);
	}
	
}
