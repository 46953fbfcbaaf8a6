using UnityEngine;

public class rotationweb : MonoBehaviour {

	public GameObject web;
	float x = 70;
	float y = 1;
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Spins about local X at 70 degrees per second, independent of frame rate.
		transform.Rotate (new Vector3 (x * Time.deltaTime ,0 , 0));
		
	}
}
