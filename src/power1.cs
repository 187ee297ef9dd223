using UnityEngine;

public class power1 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            // The pickup vanishes on contact; the player grants the power from its own trigger.
            Destroy(gameObject);
        }
    }
}
