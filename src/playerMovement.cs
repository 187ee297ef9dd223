/*
 * Drives the monk. FixedUpdate sets horizontal velocity from input, tests for ground and flips the
 * sprite, while Update handles jumping and the numbered statue powers. Touching triggers tagged
 * Power1 to Power5 sets the matching granted flag, which unlocks keys 1 to 5. p1Activated mirrors
 * the statue's dropped flag, which statue.power1 flips.
 */
using UnityEngine;

public class playerMovement : MonoBehaviour

{
    public float maxSpeed;
    bool facingRight;
    public float jumpHeight;
    bool grounded;
    private Rigidbody2D rb;
    public LayerMask ground;
    public Transform groundCheck;
    private float groundCheckRadius = 0.2f;
    Animator myAnim;
    public AudioClip playerJump;
    public AudioClip teleport;
    AudioSource playerAS;
 

    public statueBehavior statue;
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        myAnim = GetComponent<Animator>();
        playerAS = GetComponent<AudioSource>();

        facingRight = true;
       

    }

    // Update is called once per frame
    void Update()
    {

        // Clearing grounded here stops Update from adding the jump force again on later frames
        // before FixedUpdate rechecks the ground.
        if (grounded && Input.GetAxis("Jump") > 0)
        {

            grounded = false;
            myAnim.SetBool("isGrounded", grounded);
            rb.AddForce(new Vector2(0, jumpHeight));
            
        }

        // Keyed to space apart from the Jump axis, so the sound plays on each press even in
        // mid-air.
        if (Input.GetKeyDown("space"))
        {
            playerAS.PlayOneShot(playerJump);
        }

       
        //check powers
        if (Input.GetKeyDown("1") && p1Granted)
        {
            // True here means the statue has been put down, which is the state keys 2 to 4 act on.
            p1Activated = !p1Activated;
            statue.power1();
            if (p1Activated)
            {
                playerAS.PlayOneShot(teleport);
            }
        }
        if(Input.GetKeyDown("2") && p2Granted && p1Activated)
        {
            // Assigning a Vector2 to the position sets z to 0.
            target = new Vector2(statue.transform.position.x, statue.transform.position.y);

            transform.position = target;
            playerAS.PlayOneShot(teleport);
        }
        if (Input.GetKeyDown("3")  && p3Granted)
        {
            playerAS.PlayOneShot(playerJump);
            if (p1Activated)
            {
                // The monk's spot is saved in temp before the statue moves there, so the two swap
                // places.
                target = new Vector2(statue.transform.position.x, statue.transform.position.y);
                temp = new Vector2(transform.position.x, transform.position.y);
                statue.transform.position = temp;
                transform.position = target;
                playerAS.PlayOneShot(teleport);
            }
        }
        if (Input.GetKeyDown("4") && p4Granted)
        {
            playerAS.PlayOneShot(playerJump);
            if (p1Activated)
            {
                statue.power4();
            }
        }
        // Throwing needs the statue carried; power5 then drops it, so p1Activated follows.
        if (Input.GetKeyDown("5") && p5Granted && p1Activated==false)
        {
            playerAS.PlayOneShot(playerJump);
            statue.power5();
            p1Activated = true;
        }
    }

    void FixedUpdate()
    {
        // Recomputed every physics step from a 0.2-unit circle, so the false set when jumping
        // lasts only until then.
        grounded = Physics2D.OverlapCircle(groundCheck.position, groundCheckRadius, ground);
        myAnim.SetBool("isGrounded", grounded);
        float move = Input.GetAxis("Horizontal");
        myAnim.SetFloat("speed", Mathf.Abs(move));
        // Keeps the physics vertical velocity so jumps and falls carry on; for example, axis 0.5
        // with maxSpeed 6 gives 3 units per second sideways.
        rb.velocity = new Vector2(move * maxSpeed, rb.velocity.y);

        if (move > 0 && !facingRight)
        {
            flip();

        }
        else if (move < 0 && facingRight)
        {
            flip();
        }

    }

    /// <summary>
    /// These flags are only ever set true, so a power once touched stays for the life of this
    /// component.
    /// </summary>
    bool p1Granted;
    bool p2Granted;
    bool p3Granted;
    bool p4Granted;
    bool p5Granted;
    bool p1Activated;

    Vector2 target;
    Vector2 temp;
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Power1")
        {
            p1Granted = true;
        }
        if (other.tag == "Power2")
        {
            p2Granted = true;
        }
        if (other.tag == "Power3")
        {
            p3Granted = true;
        }
        if (other.tag == "Power4")
        {
            p4Granted = true;
        }
        if (other.tag == "Power5")
        {
            p5Granted = true;
        }

    }

	/// <summary>
	/// Negates the local x scale to mirror the sprite, and facingRight records the new direction.
	/// </summary>
	void flip() {
        facingRight = !facingRight;
        Vector3 theScale = transform.localScale;
        theScale.x *= -1;
        transform.localScale = theScale;
	}
}
