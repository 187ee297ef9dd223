using UnityEngine;
using UnityEngine.SceneManagement;
public class level3_cutscene2 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

   

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            // Only the player reaching this trigger starts the second cutscene.
            SceneManager.LoadScene("cutscenes/Cutscene2");
        }
    }
}
