using UnityEngine;
using UnityEngine.UI;

public class Octarious : MonoBehaviour
{
    public GameObject levelcomplete;
    bool completing;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void FixedUpdate()
    {
      
            // The level completes at exactly 11 kills with the boss bar at half or less, seven
            // seconds after the condition first holds.
            if (GamePlayMenuHandler.EnemiesKilled == 11 && GameObject.Find("EnemyHealth").GetComponent<Image>().fillAmount <= 0.5f )
        {
            
                // The condition holds on every later step too, so Complete is scheduled only once.
                if (!completing)
                {
                    completing = true;
                    Invoke("Complete", 7f);
                }
            }
        else
        {
            levelcomplete.SetActive(false);
        }
              
    }
    public void Complete()
    {
        GameObject.Find("MenusHandler").GetComponent<GamePlayMenuHandler>().LevelCompletedFunctionn();
    }
}
