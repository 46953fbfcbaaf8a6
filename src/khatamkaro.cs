using UnityEngine;

public class khatamkaro : MonoBehaviour {
	public GameObject gamplaysound;

	// Use this for initialization
	void Start () 
	{
		// Silences gameplay audio by deactivating its object when this starts.
		gamplaysound.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
