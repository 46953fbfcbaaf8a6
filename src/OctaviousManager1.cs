/*
 * Drives a boss enemy that stays dormant until GamePlayMenuHandler.activateOctavious is set. Each
 * frame it faces the player, or once its health bar image is half empty or less it runs its nav
 * agent toward the car. While above half health and after at least two kills, it chases the player
 * and replays the Fire animation. The shot itself is spawned by OcatviousFire, which Update never
 * calls.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public class OctaviousManager1 : MonoBehaviour {
	GameObject player;
	bool activated=false;
	float startfire;
	float nextfire = 0.5f;
	Animator panim,anim;
	public GameObject bullet;
	public Transform spawnPoint;

	public GameObject cube;
	public GameObject health;
	public GameObject car;
	public GameObject muzzle;
	NavMeshAgent agent;
	// Use this for initialization
	void Start () {
		PlayerHealthHandler.isDead = false;
		player=GameObject.FindGameObjectWithTag("Player");
		panim = player.GetComponent<Animator>();
		anim = GetComponent<Animator>();
		agent = GetComponent<NavMeshAgent>();
	}

	void Update () {
		// A fillAmount of 0.5 or less, such as 0.4, switches the boss from facing the player to
		// retreating toward the car.
		if(health.GetComponent<Image>().fillAmount<=0.5)
		{
			agent.SetDestination(car.transform.position);
			transform.LookAt(car.transform);
		}
		else
		{
			transform.LookAt(player.transform);
		}

		// activated makes this branch one-shot: the agent, the collider and the hidden cube change
		// only on the first frame the flag is seen.
		if(GamePlayMenuHandler.activateOctavious==true && activated==false)
		{
			
			agent.enabled=true;
			activated=true;
			cube.SetActive(false);
			GetComponent<CapsuleCollider>().enabled=true;
		}
		else if(GamePlayMenuHandler.EnemiesKilled>=2 && health.GetComponent<Image>().fillAmount>0.5 && Time.time > startfire && !EnemyHealthHandler1.EnemyDead && PlayerHealthHandler.isDead==false && panim.GetBool("fly")==false)
		{
			agent.SetDestination(player.transform.position);
			// With nextfire 0.5 and Time.time 10, the next Fire waits until Time.time passes 10.5.
			startfire = nextfire + Time.time;
			health.SetActive(true);
			anim.Play("Fire");
		}
	}

	public void OcatviousFire()
	{
		Instantiate(bullet, spawnPoint.transform.position, Quaternion.identity);
		GetComponent<AudioSource>().Play();
		Instantiate(muzzle, spawnPoint.position, Quaternion.identity);
	}
}
