using UnityEngine;

/// <summary>
/// A knight that walks across the screen and dies when an arrow hits it.
/// </summary>
public class KnightScript : MonoBehaviour
{
    public Animator animator;
    private bool right;
    private bool hit = false;
    public GameObject blood;
    private bool idle;
    private float idleTime;
    public AudioSource sound;
    float i = 0;
    bool blooded = false;

    //Called whenever this object collides with something
    void OnCollisionEnter2D(Collision2D collision)
    {
        //If this object collides with an arrow, this object dies
        if (collision.gameObject.tag == "arrow")
        {
            sound.Play();
            hit = true;

            // Only one blood effect per knight, even if several arrows hit it.
            if(blooded == false)
            {
                Instantiate(blood, collision.transform.position, transform.rotation);
                blooded = true;
            }
           
            animator.SetBool("dead", true);
            animator.StopPlayback();
        }
    }

    // Use this for initialization
    void Start()
    {

        //If this object is on the left side of screen. The knight will be going right
        if (transform.position.x < 1)
        {
            // Spawns left of x = 1 walk right; all others walk left.
            right = true;
        }

        //The knight is going left, so the object will be flipped
        else
        {
            right = false;
            // Negating x scale mirrors the sprite so it faces left; z is set to 0.
            transform.localScale = new Vector3(transform.localScale.x * -1, transform.localScale.y, 0f);
        }
    }

    // Update is called once per frame
    void Update()
    {

        //Knight will randmoly stop for a random amount of time
        if (Random.Range(1, 600) == 10)
        {
            idle = true;
            // The pause lasts from 3 to 9 s (int range, upper bound excluded), drawn once as it begins.
            idleTime = Random.Range(3, 10);
        }

        if(idle == true)
        {
            animator.SetBool("idle", true);
            i += 1 * Time.deltaTime;

            if(i > idleTime)
            {
                idle = false;
                i = 0;
            }
        }

        else
        {
            animator.SetBool("idle", false);
        }
        

        //if this object is moving right
        if (right == true)
        {
            //And has gone outside of the screen to the right, it will be destoryed
            if (transform.position.x > 2.5f)
            {
                Destroy(gameObject);
            }

            //Otherwise move the object to the right, as long as this object has not been hit or not idle
            //The speed is random
            if (hit == false && idle == false)
            {
                // Speed is drawn again each frame, so motion jitters between 1 and 2.25 units per
                // second.
                transform.Translate((Random.Range(1f, 2.25f)) * Time.deltaTime, 0, 0);
            }
        }

        //if this object is moving left
        if (right == false)
        {
            //And has gone outside of the screen to left, it will be destroyed
            if (transform.position.x < -2.4f)
            {
                Destroy(gameObject);
            }

            //Otherwise moving the object to the left, as long as this object has not been hit or not idle
            //The speed is random
            if (hit == false && idle == false)
            {
                transform.Translate((Random.Range(-1f, -2.25f)) * Time.deltaTime, 0, 0);
            }
        }
    }


}
