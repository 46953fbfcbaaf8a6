using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sits on the boss bar ("EnemyHealth") in the boss levels. The first time the bar is empty the boss
/// dies and the level completes, as EnemyHealthHandler1 does in the octavious level.
/// </summary>
public class EnemyHealthHandler : MonoBehaviour 
{
	public static bool EnemyDead;
	int count;

	// Use this for initialization
	void Start () 
	{
		count = 0;
		EnemyDead = false;
	}

	// Update is called once per frame
	void Update ()
	{
		// count keeps the death sequence to one run.
		if (GetComponent<Image>().fillAmount <= 0 && count == 0)
		{
			count = 1;
			EnemyDead = true;
			GameObject.FindGameObjectWithTag ("octavious").GetComponent<Animator> ().Play ("Death");
			// LevelCompletedFunctionn also saves the unlock.
			GameObject.Find ("MenusHandler").GetComponent<GamePlayMenuHandler>().LevelCompletedFunctionn ();
		}
	}
}
