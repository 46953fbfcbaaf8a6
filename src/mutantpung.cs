/*
 * On trigger contact with the Player, subtracts 1 from the health fill, which Unity clamps at 0,
 * so one touch empties it.
 */
using UnityEngine;
using UnityEngine.UI;
public class mutantpung : MonoBehaviour {

	public Image health;
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
     public void OnTriggerEnter(Collider col)
	{
		
		if (col.gameObject.CompareTag("Player"))
		{
			health.fillAmount--;
			print ("asdjflaskjf");
		}
	}
}
