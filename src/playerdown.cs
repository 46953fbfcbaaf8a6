using UnityEngine;
using UnityEngine.UI;
using Heyzap;

/// <summary>
/// Empty component with no behaviour of its own.
/// </summary>
public class playerdown : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}



}
