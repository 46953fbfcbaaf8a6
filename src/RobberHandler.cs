/*
 * Robber enemy that follows its spline until the player enters its trigger. While the player is
 * inside, it faces the player and fires at most once every two seconds. It stops when it or the
 * player dies, or while the player's Animator has "fly" set. When the player leaves, it returns to
 * walking its path.
 */
using UnityEngine;
using FluffyUnderware.Curvy.Controllers;

public class RobberHandler : MonoBehaviour
{
    private Animator anim;
   
    public Transform spawnPoint;
    public GameObject bullet;
    public GameObject muzzle;
   
    private float nextfire=2f;
    private float startfire;
    private bool fire;
    private bool triggerd;
    private GameObject player;
    private Animator panim;
    
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        player =GameObject.FindGameObjectWithTag("Player");
        panim = player.GetComponent<Animator>();

    }
    
    // Update is called once per frame
    void Update()
    {
        if (fire && Time.time > startfire && !GetComponent<IndividualEnemyHealth>().isDead && !PlayerHealthHandler.isDead && !panim.GetBool("fly"))
        {
          
            transform.LookAt(player.transform);
            // startfire begins at 0, so the first shot comes as soon as the player enters. After
            // that, each shot sets the next one nextfire (2) seconds later.
            startfire = nextfire + Time.time;
            anim.Play("Fire");
           
        }
        else if(!fire && triggerd && !GetComponent<IndividualEnemyHealth>().isDead && !panim.GetBool("fly"))
        {
            transform.LookAt(player.transform);
            anim.Play("Run");
        }

    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            fire = true;
            triggerd = true;
            // Turning off the SplineController holds the robber in place while it shoots. The exit
            // handler turns it back on.
            GetComponent<SplineController>().enabled = false;
        }
    }
    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            fire = false;
            triggerd = false;
            GetComponent<SplineController>().enabled = true;
            anim.Play("Walk");
        }
    }
    public void RobberFire()
    {
        print("Robber Fire Called");
        GetComponent<AudioSource>().Play();
        muzzle.SetActive(true);
        // The bullet spawns at spawnPoint with no rotation, so any aiming must come from the
        // bullet's own code.
        Instantiate(bullet, spawnPoint.position,Quaternion.identity);

    }
}
