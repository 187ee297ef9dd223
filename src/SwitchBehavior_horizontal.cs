/*
 * Opens a door while enough Statue or Player colliders stand on this trigger, and shuts it once
 * the count drops below the threshold. Enter and exit events raise and lower the shared weight
 * count. This object's own tag picks whether door1 or door2 gets the message, and SendMessage
 * calls open or close by name, so that door needs a component with those methods, such as the
 * horizontal gate.
 */
using UnityEngine;

public class SwitchBehavior_horizontal : MonoBehaviour
{
    public GateBehavior_horizontal gb;
    public GameObject door1;
    public GameObject door2;

    /// <summary>
    /// With weightNeeded at 2, the monk alone makes weight 1 and nothing opens; the statue landing
    /// too makes 2 and opens the door.
    /// </summary>
    public int weightNeeded = 1;
    public AudioClip switched;
    AudioSource switchAS;

    public int weight;
    public Sprite[] switchSprites;
    private GameObject switches;


    void Awake()
    {
        switchSprites = Resources.LoadAll<Sprite>("switches");
    }

    // Start is called before the first frame update
    void Start()
    {
        switches = new GameObject();
        switches.AddComponent<SpriteRenderer>();
        switchAS = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {


    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Statue" || other.tag == "Player")
        {
            weight = weight + 1;


            if (weight >= weightNeeded)
            {
                if (gameObject.CompareTag("switch_2_1"))
                {
                    door1.SendMessage("open");
                }
                if (gameObject.CompareTag("switch_2_2"))
                {
                    door2.SendMessage("open");
                }
            }
        }
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Statue" || other.tag == "Player")
        {
            weight = weight - 1;

            if (weight < weightNeeded)
            {
                if (gameObject.CompareTag("switch_2_1"))
                {
                    door1.SendMessage("close");
                }
                if (gameObject.CompareTag("switch_2_2"))
                {
                    door2.SendMessage("close");
                }
            }
        }
    }
}
