using UnityEngine;

public class gateBehavior2 : MonoBehaviour
{
    Vector2 opened;
    Vector2 closed;



    // Start is called before the first frame update
    void Start()
    {
        //gateway opens based on these values
        opened = new Vector2(-6.29f, 25.0f);
        // Fixed world positions, so this gate always sits at x -6.29 and lifts 2.3 units on open
        // whatever its placement.
        closed = new Vector2(-6.29f, 22.7f);
        // Snapped closed at start so it ignores where it was placed in the scene.
        close();
    }

    // Update is called once per frame
    void Update()
    {


    }

    public void close()
    {
        transform.position = closed;
    }

    public void open()
    {
        transform.position = opened;
    }
}
