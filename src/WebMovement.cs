/*
 * Projectile that moves forward every frame and removes itself two seconds after it starts. On any
 * collision it spawns a short-lived effect and destroys itself. What it hit is chosen by tag.
 * Regular enemies (tags Enemy and Enemy2) lose health on their own health images and die at 0.2 or
 * less. The boss (tag octavious) loses health on a shared UI image named EnemyHealth. A hit on the
 * player lowers the image named PlayerHealth.
 */
using UnityEngine;
using UnityEngine.UI;
using FluffyUnderware.Curvy.Controllers;

public class WebMovement : MonoBehaviour
{
    public GameObject effect;
    Rigidbody rb;
    GameObject effectinst;
    GameObject player;

    // Start is called before the first frame update
    void Start()
    {
        // Both branches give the same two-second lifetime, so the level number does not change the
        // outcome here.
        if (LevelHandler.LevelNumber != 4)
        {
            Destroy(this.gameObject, 2f);
        }
        else
        {
            Destroy(this.gameObject, 2f);
        }
        player = GameObject.FindGameObjectWithTag("Player");
    }

    // Update is called once per frame
    void Update()
    {
        
        // The step is 10 units along local forward per frame, not scaled by Time.deltaTime, so the
        // distance covered depends on frame rate.
        transform.Translate(Vector3.forward * 10);
    }
    public void EffectFunction()
    {
       
    }
    private void OnCollisionEnter(Collision other)
    {
        effectinst = Instantiate(effect, transform.position, Quaternion.identity);
        Debug.Log("m" + gameObject.name);
        Destroy(effectinst, 0.5f);
       print( "collided");

        // An Enemy2 target at 0.2 or less is killed here directly rather than through
        // ReduceEnemyHealth, whose 0.2 step would empty it. This path disables its physics,
        // collider and spline movement, plays Death and reports the kill with EnemyCountt.
        if (other.gameObject.CompareTag("Enemy2"))
        {
            GetComponent<AudioSource>().Play();
            if(other.gameObject.GetComponent<IndividualEnemyHealth1>().healthimage.fillAmount<=0.2f)
            {
                Destroy(other.gameObject.GetComponent<Rigidbody>());
                Destroy(other.gameObject.GetComponent<CapsuleCollider>());
                Destroy(other.gameObject.GetComponent<SplineController>());
                other.gameObject.GetComponent<IndividualEnemyHealth1>().isDead = true;
                // This requires the target to have at least two children, and the second child at
                // least one, or GetChild throws.
                other.gameObject.transform.GetChild(1).gameObject.transform.GetChild(0).gameObject.SetActive(true);
                other.gameObject.GetComponent<Animator>().Play("Death");
                GameObject.Find("MenusHandler").GetComponent<GamePlayMenuHandler>().EnemyCountt();
            }
            else
            {
                other.gameObject.GetComponent<Animator>().Play("HitReaction");
                other.gameObject.GetComponent<IndividualEnemyHealth1>().ReduceEnemyHealth();

            }
            // Destroy takes effect at the end of the frame, so the tag checks below still run for
            // this collision.
            Destroy(this.gameObject);
        }
       
        if (other.gameObject.CompareTag("Enemy"))
        {

            GetComponent<AudioSource>().Play();
            // This branch handles Enemy targets through IndividualEnemyHealth and reports kills
            // with EnemyCount rather than EnemyCountt.
            if(other.gameObject.GetComponent<IndividualEnemyHealth>().healthimage.fillAmount<=0.2f)
            {
                Destroy(other.gameObject.GetComponent<Rigidbody>());
                Destroy(other.gameObject.GetComponent<CapsuleCollider>());
                Destroy(other.gameObject.GetComponent<SplineController>());
                other.gameObject.GetComponent<IndividualEnemyHealth>().isDead = true;
                other.gameObject.transform.GetChild(1).gameObject.transform.GetChild(0).gameObject.SetActive(true);
                other.gameObject.GetComponent<Animator>().Play("Death");
                GameObject.Find("MenusHandler").GetComponent<GamePlayMenuHandler>().EnemyCount();
            }
            else
            {
                other.gameObject.GetComponent<Animator>().Play("HitReaction");
                other.gameObject.GetComponent<IndividualEnemyHealth>().ReduceEnemyHealth();

            }

            Destroy(this.gameObject);
        }
        else if(other.gameObject.CompareTag("octavious"))

        {
            // Each boss hit removes 0.025. A hit that finds the bar at 0.05 or less zeroes it,
            // marks EnemyHealthHandler.EnemyDead and plays Death.
            if (GameObject.Find("EnemyHealth").GetComponent<Image>().fillAmount <= 0.05f)

            {
                GameObject.Find("EnemyHealth").GetComponent<Image>().fillAmount = 0f;

                Destroy(other.gameObject.GetComponent<Rigidbody>());

                Destroy(other.gameObject.GetComponent<CapsuleCollider>());

                EnemyHealthHandler.EnemyDead=true;

                other.gameObject.transform.GetChild(1).gameObject.transform.GetChild(0).gameObject.SetActive(true);

                other.gameObject.GetComponent<Animator>().Play("Death");

               

            }
            else
            {
                other.gameObject.GetComponent<Animator>().Play("hitReaction");
            }
            
            // The 0.025 subtraction runs on every boss hit, including the killing one.
            GameObject.Find("EnemyHealth").GetComponent<Image>().fillAmount -= 0.025f;
            
            Destroy(this.gameObject);

        }
        else if(other.gameObject.CompareTag("Player"))
        {
            // At 0.05 per hit, a full player bar empties after 20 hits.
            GameObject.Find("PlayerHealth").GetComponent<Image>().fillAmount -= 0.05f;
        }
        Destroy(this.gameObject);

    }
    


}
