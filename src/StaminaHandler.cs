/*
 * Copies the player's currentStamina into the bar each frame; dividing by 100 makes a stamina of
 * 75 fill 0.75.
 */
using UnityEngine;
using UnityEngine.UI;
using Invector.CharacterController;
public class StaminaHandler : MonoBehaviour {

	public Image staminaBar;
	public GameObject Player;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		staminaBar.fillAmount=Player.GetComponent<ThirdPersonController>().currentStamina/100;
	}
}
