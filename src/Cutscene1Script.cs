using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Cutscene1Script : MonoBehaviour
{
    public GameObject textBox;
    public Text text;

    public int line;
    public int endAtLine;
    public string[] ScriptLines = new string[1]{
        "Once, in Tibet, there was a young monk named Metok living in a monastery.  He was kind-hearted, and always helped his people in the nearby village when he could.  In his spare time, he meditated and carved stone statues.  Eventually, he had recurring dreams.  In them, he went to a place nearby that most people never went to, as there didn’t seem to be anything interesting there.  This place was calling to him with benevolence.  Eventually, he decided to go, to see what was there, hoping there was something to bring his people closer to nirvana."
        };


    // Start is called before the first frame update
    void Start()
    {
        // With one page endAtLine is 1, so a single press of A ends the cutscene.
        endAtLine = ScriptLines.Length; //read to end of script	



    }


    // Update is called once per frame
    void Update()
    {
        text.text = ScriptLines[line]; //matches to text index

        // Cutscenes advance on A, unlike the credits which use space.
        if (Input.GetKeyDown(KeyCode.A))
        {
            line = line + 1;
        }

        if (line >= endAtLine)
        {
            // Pulls line back to the last valid index so the indexing at the top of Update never
            // overflows while the load is pending.
            line = line - 1; //keep text on screen til next script is launched
            // Leads into the first level.
            SceneManager.LoadScene("Levels/testSceneLv1");
        }
    }

}
