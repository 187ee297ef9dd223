using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CreditsScript : MonoBehaviour
{
    public GameObject textBox;
    public Text text;

    public int line;
    public int endAtLine;
    public string[] ScriptLines = new string[4]{
        "Journey to the East\n\n" +
        "Credits",
        "	Alex Reed \n" +
        "Lead Programmer\n" +
        "Sprites(environment)\n" +
        "Level Implementation \n\n" +
        " " +
        "	Jordan Blake \n" +
        "Sprites (monk, statue)\n" +
        "Music selection\n" +
        "Puzzle Design\n" +
        "Programming assistance",
        "	Software\n" +
        "Unity Engine\n" +
        "Audacity\n" +
        "Microsoft Paint\n" +
        "Gnu Image Manipulation Program (GIMP)",
        "	Online Resources\n" +
        "Sound effects: Freesound.org\n" +
        "Royalty Free Music: Newgrounds.com/audio\n" +
        "	Royalty Free Music #1\n" +
        "	Royalty Free Music #3\n" +
        "	Royalty Free Music #4"
        };


    // Start is called before the first frame update
    void Start()
    {
        // Set at runtime from the array, so adding pages needs no other change.
        endAtLine = ScriptLines.Length; //read to end of script	



    }

    // Update is called once per frame
    void Update()
    {
        // Line is read before it is advanced, so the index must already be in range here.
        text.text = ScriptLines[line]; //matches to text index

        if (Input.GetKeyDown("space"))
        {
            // Space advances one page; the credits start with the title page at index 0.
            line = line + 1;
        }

        if (line >= endAtLine)
        {
            // Stepping back keeps ScriptLines[line] in range for the next frames before the scene
            // switch takes effect.
            line = line - 1; //keep text on screen til next script is launched
            // Credits loop back to the start menu.
            SceneManager.LoadScene("Levels/StartMenu");
        }
    }
}
