using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MenuUI : MonoBehaviour
{
    public Button startText;

    // Start is called before the first frame update
    void Start()
    {
        startText = startText.GetComponent<Button>();
    }

    public void startPress()
    {
        // Scene path must match a scene in the build settings or loading fails.
        SceneManager.LoadScene("cutscenes/Cutscene1");
    }
}
