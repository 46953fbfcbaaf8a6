/*
 * Hides each web object once increment has been called exactly 14, 20 or 10 times; the hidden
 * objects stay inactive afterwards.
 */
using UnityEngine;

public class counterr : MonoBehaviour {

	int count;
	public GameObject web;
	public GameObject webforoct;
	public GameObject webforven;
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (count == 14) 
		{
			web.SetActive (false);
		}
		if (count == 20) 
		{
			webforoct.SetActive (false);
		}
		if (count == 10)
		{
			webforven.SetActive (false);
		}
	}
public void increment() 
{
	count++;
}
}
