using UnityEngine;
using UnityEngine.SceneManagement;

public class level1_level2 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

   

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag=="Player")
        {
            // Only the player's tag triggers the load; the statue passing through does not.
            SceneManager.LoadScene("Levels/testSceneLv2");
        }
    }
}
