using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Health of an "Enemy". As IndividualEnemyHealth1 does for "Enemy2", except that the kill counts
/// through EnemyCount.
/// </summary>
public class IndividualEnemyHealth : MonoBehaviour
{
    public Image healthimage;

    public bool isDead;

    // Start is called before the first frame update
    void Start()
    {
        isDead = false;
    }

    public void ReduceEnemyHealth()
    {
        // A fifth of the bar a hit.
        healthimage.fillAmount -= 0.2f;

        if (healthimage.fillAmount <= 0.0001)
        {
            this.isDead = true;
            healthimage.fillAmount = 0;
            Destroy(GetComponent<Rigidbody>());
            Destroy(GetComponent<CapsuleCollider>());
            this.GetComponent<Animator>().Play("Death");
            // "Enemy" kills count through EnemyCount, which the level counters read.
            GameObject.Find("MenusHandler").GetComponent<GamePlayMenuHandler>().EnemyCount();
        }
    }
}
