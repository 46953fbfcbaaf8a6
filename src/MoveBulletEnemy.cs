/*
 * Moves a projectile toward the Player and handles its first collision according to the tag of
 * what it hit. Start aims it once. FixedUpdate pushes it along its forward axis. OnCollisionEnter
 * spawns a short-lived effect, then hurts or kills the target through that object's health
 * component, the shared EnemyHealthHandler flag, or the PlayerHealth and EnemyHealth images found
 * by name. The bullet destroys itself on every collision.
 */
using UnityEngine;
using FluffyUnderware.Curvy.Controllers;

public class MoveBulletEnemy : MonoBehaviour
{
    public GameObject effect;
    Rigidbody rb;


    public float movementSpeed = 30;
    GameObject player;
    void Awake()
    {
       
       
    }
    GameObject effectinst;
    // Use this for initialization
    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        // The bullet aims only once, so it flies straight and does not follow a moving player.
        transform.LookAt(player.transform);

        
    }

    void FixedUpdate()
    {
		Debug.Log ("bullet");
        // The step per physics tick is speed times step time, e.g. 30 × 0.02 = 0.6 units.
        transform.position += transform.forward * Time.fixedDeltaTime * movementSpeed;
    }
    void OnCollisionEnter(Collision other)
    {
        effectinst = Instantiate(effect, transform.position, Quaternion.identity);
        Debug.Log("m" + gameObject.name);
        // The effect instance is removed after half a second, whatever was hit.
        Destroy(effectinst, 0.5f);
        print("collided");

         if (other.gameObject.CompareTag("Enemy2"))
        {
			GetComponent<AudioSource>().Play();
            // A fill at or below 0.2 counts as the killing hit; above that, the enemy plays a hit
            // reaction and loses health instead.
            if (other.gameObject.GetComponent<IndividualEnemyHealth1>().healthimage.fillAmount <= 0.2f)
            {

                // Removing the body, collider and spline controller keeps the dying enemy from
                // moving or being hit again while Death plays.
                Destroy(other.gameObject.GetComponent<Rigidbody>());
                Destroy(other.gameObject.GetComponent<CapsuleCollider>());
                Destroy(other.gameObject.GetComponent<SplineController>());
                other.gameObject.GetComponent<IndividualEnemyHealth1>().isDead = true;
               
                other.gameObject.GetComponent<Animator>().Play("Death");
			GameObject.Find("MenusHandler").GetComponent<GamePlayMenuHandler>().EnemyCountt();


            }
            else
            {
                other.gameObject.GetComponent<Animator>().Play("HitReaction");
                other.gameObject.GetComponent<IndividualEnemyHealth1>().ReduceEnemyHealth();
            }

            Destroy(this.gameObject);
        }
        // This is a separate if, not else-if, so the chain below is still tested after an Enemy2
        // hit.
        if (other.gameObject.CompareTag("Enemy"))
        {
			GetComponent<AudioSource>().Play();
			if (other.gameObject.GetComponent<IndividualEnemyHealth>().healthimage.fillAmount <= 0.2f)
            {

                Destroy(other.gameObject.GetComponent<Rigidbody>());
                Destroy(other.gameObject.GetComponent<CapsuleCollider>());
                Destroy(other.gameObject.GetComponent<SplineController>());
                other.gameObject.GetComponent<IndividualEnemyHealth>().isDead = true;
               
                other.gameObject.GetComponent<Animator>().Play("Death");
				GameObject.Find("MenusHandler").GetComponent<GamePlayMenuHandler>().EnemyCount();
				Debug.Log ("dreeeee");

            }
            else
            {
                other.gameObject.GetComponent<Animator>().Play("HitReaction");
                other.gameObject.GetComponent<IndividualEnemyHealth>().ReduceEnemyHealth();
				Debug.Log ("dreeeee");
            }

            Destroy(this.gameObject);
        }
        else if (other.gameObject.CompareTag("octavious"))
        {
            // The bar drops 0.025 per hit after this check. From full, the death branch first runs
            // on about the 39th hit, when the fill is near 0.05.
            if (GameObject.Find("EnemyHealth").GetComponent<UnityEngine.UI.Image>().fillAmount <= 0.05f)
            { 
                GameObject.Find("EnemyHealth").GetComponent<UnityEngine.UI.Image>().fillAmount = 0;
                Destroy(other.gameObject.GetComponent<Rigidbody>());
                Destroy(other.gameObject.GetComponent<CapsuleCollider>());
                EnemyHealthHandler.EnemyDead = true;
                other.gameObject.GetComponent<Animator>().Play("Death");

            }
            else
            {
                other.gameObject.GetComponent<Animator>().Play("hitReaction");
            }
            GameObject.Find("EnemyHealth").GetComponent<UnityEngine.UI.Image>().fillAmount -= 0.025f;
               Destroy(this.gameObject);
        }
        else if (other.gameObject.CompareTag("Player"))
        {
            // Each hit takes 0.05 from the PlayerHealth image, so a full bar lasts twenty hits.
            GameObject.Find("PlayerHealth").GetComponent<UnityEngine.UI.Image>().fillAmount -= 0.05f;
        }
        
         Destroy(this.gameObject);
    }
   


}
