using UnityEngine;

public class JumpController : MonoBehaviour
{
   public static bool jumpOccured;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnCollisionEnter(Collision other)
    {
        if(other.gameObject.CompareTag("Player"))
        {
            // The flag is static, so this contact clears it for every instance at once.
            jumpOccured = false;
        }
    }
}
