using UnityEngine;

public class Numberofwebs : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Sets the shared web count to 20 when this object starts.
        MyAnimationsHandler.webb = 20;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
