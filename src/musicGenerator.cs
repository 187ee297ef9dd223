using UnityEngine;

public class musicGenerator : MonoBehaviour
{
    public GameObject music;
    // Start is called before the first frame update
    void Start()
    {
       
        // The music prefab is expected to carry the GameController tag, so a surviving copy stops
        // a second one from spawning.
        GameObject check = GameObject.FindGameObjectWithTag("GameController");
        if (!check)
        {
            Instantiate(music, Vector3.zero, Quaternion.identity);
        }
    }
}
