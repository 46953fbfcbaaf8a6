using UnityEngine;

public class PlayerKick : MonoBehaviour
{
    private GameObject enemy;

    // Use this for initialization
    void Start()
    {
        // An object tagged Enemy must exist when the scene starts.
        enemy = GameObject.FindGameObjectWithTag("Enemy");
        // Only the first object tagged Enemy is affected, so the player's collider does not
        // physically collide with its sphere collider.
        Physics.IgnoreCollision(enemy.GetComponent<SphereCollider>(),
                                GetComponent<Collider>());
    }

    // Update is called once per frame
    void Update()
    {
    }

    //The player kick script will activate when player is proximal to enemy and the kick animation is happening.
    private void OnTriggerEnter(Collider other)
    {
        // Touching an enemy without an active kick does nothing.
        if (other.gameObject.CompareTag("Enemy") &&
            MyAnimationsHandler.KickOccured == true)
        {
            //reaction animation on enemy and enemy-health
            other.gameObject.GetComponent<Animator>().Play("hitReaction");
            other.GetComponent<IndividualEnemyHealth>().ReduceEnemyHealth();
        }
        else if (other.gameObject.CompareTag("octavious") && MyAnimationsHandler.KickOccured == true)
        {
            GameObject.Find("SpiderKickSound").GetComponent<AudioSource>().Play();
            other.gameObject.GetComponent<Animator>().Play("HitReaction");
            // The drain scales with the frame time, so one hit at 60 fps removes about 4 × 0.0167
            // ≈ 0.067 of the bar.
            GameObject.Find("EnemyHealth").GetComponent<UnityEngine.UI.Image>().fillAmount -= 4.0f * Time.deltaTime;

        }
    }
}
