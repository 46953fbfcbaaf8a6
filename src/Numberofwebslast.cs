using UnityEngine;

public class Numberofwebslast : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Sets the shared web count to 10, overwriting any earlier value.
        MyAnimationsHandler.webb = 10;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
