/*
 * Uses the fill amount of the Image on this object as the boss's health bar. On the first frame it
 * reaches zero, the boss plays "Death", loses its Rigidbody and collider, and the static EnemyDead
 * flag is raised. GamePlayMenuHandler is then asked to start level completion, and the saved
 * unlock level is raised.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnemyHealthHandler1 : MonoBehaviour 
{
	bool called;

	public static bool EnemyDead;
	public GameObject LevelCompleted;
	GameObject boss,Cube;

	Animator anim;
	public AnimatorControllerParameter deathAnimator;
	public GameObject map;

	public GameObject CongratsPanel;

	// Use this for initialization
	int count;
	void Start () 
	{
		// count is the one-shot latch. Update acts only while it is 0 and sets it to 1, so the
		// death sequence does not repeat on later frames while the bar stays empty.
		count = 0;
		boss = GameObject.FindGameObjectWithTag ("octavious");
		anim = boss.GetComponent<Animator> ();
		Cube = GameObject.FindGameObjectWithTag ("Car");
		
		called = false;
		EnemyDead = false;

		Cube.SetActive (false);
	}


	// Update is called once per frame
	void Update ()
	{
		if (GetComponent<Image>().fillAmount <= 0 && count == 0)
		{
			called = true;
			print ("Health is zero");
			anim.Play ("Death");
			count = 1;
			EnemyDead = true;

			GameObject.Find ("MenusHandler").GetComponent<GamePlayMenuHandler>().LevelCompletedFunctionn ();

			if (GameObject.FindGameObjectWithTag ("octavious").GetComponent<Rigidbody> ()) {
				Destroy (GameObject.FindGameObjectWithTag ("octavious").GetComponent<Rigidbody> ());
			}
			GameObject.FindGameObjectWithTag ("octavious").GetComponent<CapsuleCollider> ().enabled = false;
			GameObject.FindGameObjectWithTag ("octavious").GetComponent<Animator> ().Play ("Death");
			if (PlayerPrefs.GetInt ("UnLockLevels") < LevelHandler.LevelNumber) {
				PlayerPrefs.SetInt ("UnLockLevels", LevelHandler.LevelNumber);
			}

		
		}

	
	}

	void LevelCompletedFunction()
	{
		map.SetActive (false);
		LevelCompleted.SetActive (true);
	
	}
}
