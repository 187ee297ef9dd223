using UnityEngine;

public class statueBehavior : MonoBehaviour
{
    public GameObject player;
    public bool dropped;
    Rigidbody2D rb;
    public Vector2 target;
    Vector2 mousePos;
    public AudioClip statueDrop;
    AudioSource statueAS;
    
    // Start is called before the first frame update
    void Start()
    {


        rb = GetComponent<Rigidbody2D>();
        statueAS = GetComponent<AudioSource>();


        player = GameObject.FindWithTag("Player");

        
       
    }

    // Update is called once per frame
    void Update()
    {
        // Floats up and to the left of the player, e.g. player at (3,1) gives (2.5,1.5) before
        // noise.
        target = new Vector2(player.transform.position.x - 0.5f, player.transform.position.y + 0.5f);
        // Perlin noise lies roughly in 0 to 1, so it sways up to 1 unit in x and 0.5 in y.
        target.x += 1.0f * Mathf.PerlinNoise(0,Time.time);
        target.y += 0.5f * Mathf.PerlinNoise(Time.time, 0);


    }

    void FixedUpdate()
    {

        if (dropped == false)
        {
            // While carried the statue is on the ground layer, so the monk can stand on it.
            gameObject.layer = 9; //ground layer
            rb.gravityScale = 0;


            // Set directly each physics step, which overrides any velocity while carried.
            if ((Vector2)transform.position != target)
                transform.position = target;


        }
        
        else
        {

            // Once dropped, gravity is restored and the statue falls; its layer is left as it was.
            rb.gravityScale = 1;

        }



    }
    //allows player's power 1 script to access
    public void power1()
    {
        // Toggles between carried and dropped; the drop sound plays only when dropping.
        dropped = !dropped;

        if (dropped)
        {
            statueAS.PlayOneShot(statueDrop);
        }
    }
    //allows power 4 script to access
    public void power4()
    {
        if (dropped)
        {
            gameObject.layer = 8; //phase layer
        }
        else if (dropped == false)
        {
            gameObject.layer = 9; //ground layer
        }

    }

    public void power5()
    {
        statueAS.PlayOneShot(statueDrop);
        mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // The force points from the statue toward the mouse.
        rb.AddForce((mousePos - (Vector2)transform.position) * 50);
        // Throwing drops the statue through the same toggle, so a dropped statue would be picked
        // back up.
        power1();

    }
}
