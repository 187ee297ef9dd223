using UnityEngine;
using UnityEngine.SceneManagement;
public class level2_level3 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

  

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            // Only the tagged player moves the game to level three.
            SceneManager.LoadScene("Levels/testSceneLv3");
        }
    }
}
