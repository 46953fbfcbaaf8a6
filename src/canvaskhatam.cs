using UnityEngine;

public class canvaskhatam : MonoBehaviour {

	public GameObject canvas;
	void Start () 
	{
		// Hides the assigned canvas once, when this component starts.
		canvas.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
