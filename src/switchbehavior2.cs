using UnityEngine;


public class switchbehavior2 : MonoBehaviour
{
    public gateBehavior gb;
    public gateBehavior2 gb2;

    // Start is called before the first frame update
    void Start()
    {
        // Starts opposite to the weighted switch: gb open, gb2 closed, swapped while something
        // stands on it.
        gb.open();
        gb2.close();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
	void OnTriggerEnter2D(Collider2D other)
	{

        // No weight count, so with both monk and statue on it, the first to leave already resets
        // the gates.
        if (other.tag == "Statue" || other.tag == "Player")
        {
            gb.close();
            gb2.open();
        }


	}

	void OnTriggerExit2D(Collider2D other)
	{
        if (other.tag == "Statue" || other.tag == "Player")
        {
            gb.open();
            gb2.close();
        }


	}
}
