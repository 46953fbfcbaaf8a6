using UnityEngine;

public class showhidehealt : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }
    private void OnEnable()
    {
        // Each time the object is enabled, it hides itself 0.2 seconds later.
        Invoke("hide", 0.2f);
    }
    void hide()
    {

        this.gameObject.SetActive(false);
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
