/*
 * Opens two gates together while enough Statue or Player colliders rest on this trigger. Each
 * entry or exit adjusts weight and plays the switch sound, and crossing weightNeeded opens or
 * closes both gates. Start closes the second gate so it begins shut.
 */
using UnityEngine;

public class switchbehavior : MonoBehaviour
{

    public gateBehavior gb;
    public gateBehavior2 gb2;

    public int weight;
    public Sprite[] switchSprites;
    GameObject switches;
    public AudioClip switched;
    AudioSource switchAS;

    public int weightNeeded = 1;


    void Awake()
    {
        switchSprites = Resources.LoadAll<Sprite>("switches");
    }

    // Start is called before the first frame update
    void Start()
    {
        switchAS = GetComponent<AudioSource>();
        switches = new GameObject();
        switches.AddComponent<SpriteRenderer>();
        gb2.close();
    }

    // Update is called once per frame
    void Update()
    {


    }

   

	void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag=="Statue" || other.tag== "Player" )
        {
            weight = weight + 1;
            switchAS.PlayOneShot(switched);

            if (weight >= weightNeeded)
            {
                gb.open();
                gb2.open();

            }
        }
	}

    void OnTriggerExit2D(Collider2D other)
    {
        if(other.tag=="Statue" || other.tag=="Player")
        {
            weight = weight - 1;
            switchAS.PlayOneShot(switched);

            // With weightNeeded 1 and both the monk and the statue on the switch, the first exit
            // leaves weight at 1, so the gates stay open.
            if (weight < weightNeeded)
            {
                gb.close();
                gb2.close();
            }
        }
    }
}
