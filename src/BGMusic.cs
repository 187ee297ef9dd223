using UnityEngine;

public class BGMusic : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {
        // Keeps this object alive across scene loads so the music keeps playing between levels and
        // cutscenes.
        DontDestroyOnLoad(this.gameObject);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
