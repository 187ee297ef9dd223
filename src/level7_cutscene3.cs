using UnityEngine;
using UnityEngine.SceneManagement;
public class level7_cutscene3 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

   

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            // Only the player reaching this trigger starts the last cutscene.
            SceneManager.LoadScene("cutscenes/Cutscene3");
        }
    }
}
