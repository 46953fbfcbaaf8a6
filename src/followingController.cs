/*
 * Sets a static flag while the player is inside this object's trigger. Because the flag is static,
 * every instance shares it, and the last enter or exit event from any instance decides its value.
 */
using UnityEngine;

public class followingController : MonoBehaviour
{
    public static bool istrigger;
    
    // Start is called before the first frame update
    void Start()
    {
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        // Both objects must have a BoxCollider, and an object tagged Player must exist, or Start
        // fails.
        Physics.IgnoreCollision(GetComponent<BoxCollider>(), player.GetComponent<BoxCollider>());
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter(Collider other)
    {
       if(other.gameObject.CompareTag("Player"))
        {
            istrigger = true;
            

        }
       
    }
    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            istrigger = false;


        }
    }

}
