using UnityEngine;
using UnityEngine.SceneManagement;
public class level4_level5 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

   

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            // Only the player reaching this trigger loads level five.
            SceneManager.LoadScene("Levels/testSceneLv5");
        }
    }
}
