using UnityEngine;
using UnityEngine.SceneManagement;
public class level5_level6 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

   

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            // Only the player reaching this trigger loads level six.
            SceneManager.LoadScene("Levels/testSceneLv6");
        }
    }
}
