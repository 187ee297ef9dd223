using UnityEngine;

public class gateBehavior : MonoBehaviour
{
    Vector2 opened;
    Vector2 closed;


       
    // Start is called before the first frame update
    void Start()
    {
        //gateway opens based on these values
        opened = new Vector2(transform.position.x, transform.position.y-20.0f);
        // Open drops the gate 20 units straight down from where it was placed, so it must start in
        // its closed position.
        closed = new Vector2(transform.position.x , transform.position.y);
    }

    // Update is called once per frame
    void Update()
    {


    }

    public void close()
    {
        transform.position = closed;
    }

    /// <summary>
    /// Called by both switch scripts; open and close just snap, so repeated calls are harmless.
    /// </summary>
    public void open()
    {
        transform.position = opened;
    }
}
