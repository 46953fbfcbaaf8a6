/*
 * Tracks one enemy's health as a UI image fill. When the fill runs out, it removes the enemy's
 * physics, plays its death animation and reports the kill to the menu handler.
 */
using UnityEngine;
using UnityEngine.UI;

public class IndividualEnemyHealth1 : MonoBehaviour
{
    public Image healthimage;
   
    public bool isDead;

    // Start is called before the first frame update
    void Start()
    {
        isDead = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void ReduceEnemyHealth()
    {
        healthimage.fillAmount -= 0.2f;

        // Five 0.2 steps from full give 0.8, 0.6, 0.4, 0.2 and then roughly 0. Float error can
        // leave a tiny positive remainder, so the check uses 0.0001 instead of 0.
        if (healthimage.fillAmount <= 0.0001)
        {
            Debug.Log("over");
            this.isDead = true;
            Destroy(GetComponent<Rigidbody>());
            Destroy(GetComponent<CapsuleCollider>());
            this.GetComponent<Animator>().Play("Death");
            GameObject.Find("MenusHandler").GetComponent<GamePlayMenuHandler>().EnemyCountt();


        }

    }
}
