using UnityEngine;

public class GateBehavior_horizontal : MonoBehaviour
{
    Vector2 opened;
    Vector2 closed;



    // Start is called before the first frame update
    void Start()
    {
        //gateway opens based on these values
        opened = new Vector2(transform.position.x + 2.0f, transform.position.y);
        // Closed is the start position, so the gate must be placed closed in the scene; open
        // slides it 2 units along x.
        closed = new Vector2(transform.position.x, transform.position.y);
    }

    // Update is called once per frame
    void Update()
    {


    }

    /// <summary>
    /// Called by name through SendMessage from the horizontal switch, so renaming breaks it
    /// silently.
    /// </summary>
    public void close()
    {
        transform.position = closed;
    }

    public void open()
    {
        transform.position = opened;
    }
}
