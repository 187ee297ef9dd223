using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Cutscene2Script : MonoBehaviour
{
    public GameObject textBox;
    public Text text;

    public int line;
    public int endAtLine;
    public string[] ScriptLines = new string[1]{
        "This statue...it was familiar.  It was one of his.  He carved this statue for the village near his monastery.  Soon after, they gifted it to some travelers who were interested in their teachings.  How did it get here?  How did it come to possess such an unusual ability?"
        };


    // Start is called before the first frame update
    void Start()
    {
        // One page, so endAtLine is 1 and one A press moves on.
        endAtLine = ScriptLines.Length; //read to end of script	



    }

    // Update is called once per frame
    void Update()
    {
        text.text = ScriptLines[line]; //matches to text index

        if (Input.GetKeyDown(KeyCode.A))
        {
            // The press is checked after the text is shown, so the new page or the end check
            // applies on this same frame.
            line = line + 1;
        }

        if (line >= endAtLine)
        {
            line = line - 1; //keep text on screen til next script is launched
            // Leads into level four, after the statue has been met.
            SceneManager.LoadScene("Levels/testSceneLv4");
        }
    }
}
