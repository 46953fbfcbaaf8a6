using UnityEngine;
using UnityEngine.UI;

public class enemycounter : MonoBehaviour
{
    int count;

    // Use this for initialization
    void Start()
    {
        count = 0;
    }

    // Update is called once per frame
    void Update()
    {

        // Only an exact count of 1 triggers; if the counter skips past 1 between frames, nothing
        // fires.
        if (GamePlayMenuHandler.EnemiesKilled == 1) {
            if (count == 0)
            {
                GameObject.Find("MenusHandler").GetComponent<GamePlayMenuHandler>().LevelCompletedFunctionn();
                // Latch set after the call so the level-complete call runs at most once, even
                // while EnemiesKilled stays 1.
                count = 1;
            }
        }
    }
}
