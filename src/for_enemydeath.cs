using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class for_enemydeath : MonoBehaviour
{

    public Image healthimage;
    bool deathDone;
    void Start() 
    {
    
    }

    // Update is called once per frame
    void Update()
    {
        if(healthimage.fillAmount <= 0 && deathDone == false)
        {
            StartCoroutine(Die());
        }
    }

    
    /// <summary>
    /// Waits 2 s, disables movement and AI, plays Death1, then sets deathDone after 5 more seconds.
    /// </summary>
    IEnumerator Die()
    {
        yield return new WaitForSeconds(2f);
        gameObject.GetComponent<GangSterHandler>().enabled = false;
        gameObject.GetComponent<intellegentFollower>().enabled = false;
        gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
        this.gameObject.GetComponent<Animator>().Play("Death1");
        Debug.Log("death done");
        yield return new WaitForSeconds(5f);
        // Setting deathDone stops Update from starting this coroutine again.
        deathDone = true;
        Debug.Log("death done 2" + deathDone);

    }
}
