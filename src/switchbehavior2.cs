using UnityEngine;


public class switchbehavior2 : MonoBehaviour
{
    public gateBehavior gb;
    public gateBehavior2 gb2;
    int weight;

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

        // Counts the monk and the statue, so the gates reset only when the last one leaves.
        if (other.tag == "Statue" || other.tag == "Player")
        {
            weight = weight + 1;
            gb.close();
            gb2.open();
        }


	}

	void OnTriggerExit2D(Collider2D other)
	{
        if (other.tag == "Statue" || other.tag == "Player")
        {
            weight = weight - 1;
            if (weight < 1)
            {
                gb.open();
                gb2.close();
            }
        }


	}
}
