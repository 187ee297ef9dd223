using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Cutscene3Script : MonoBehaviour
{
    public GameObject textBox;
    public Text text;

    public int line;
    public int endAtLine;
    public string[] ScriptLines = new string[1]{
        "At the very heart of this place, Metok met a man in a brown robe.  The man congratulated him, and removed his hood.  The monk recognized him from scrolls at his monastery.  This man, the traveler who got the statue and brought it here, was the previous buddha.  Knowledge flowed into the monk’s mind, and despite the shock of it all, he was perfectly calm.  Chosen by the buddha for his kindness, he returned to his monastery, and shared his enlightenment with everyone he could."
        };


    // Start is called before the first frame update
    void Start()
    {
        // One page, so one A press leads to the credits.
        endAtLine = ScriptLines.Length; //read to end of script	



    }

    // Update is called once per frame
    void Update()
    {
        text.text = ScriptLines[line]; //matches to text index

        if (Input.GetKeyDown(KeyCode.A))
        {
            line = line + 1;
        }

        if (line >= endAtLine)
        {
            // Keeps the index in range, since the text is set before this check each frame until
            // the scene changes.
            line = line - 1; //keep text on screen til next script is launched
            // Final cutscene hands off to the credits scene.
            SceneManager.LoadScene("cutscenes/Credits");
        }
    }
}
