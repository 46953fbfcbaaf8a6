using UnityEngine;

public class wheelRotation : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Turns 10 degrees about local X each frame, so the spin rate follows the frame rate.
        transform.Rotate(new Vector3(10, 0, 0));
    }
}
