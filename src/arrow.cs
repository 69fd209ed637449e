using UnityEngine;

/// <summary>
/// An arrow is hidden on its first contact and destroyed on its second.
/// </summary>
public class arrow : MonoBehaviour
{
    public GameObject particles;
    public SpriteRenderer spRender;
    private bool arrowDead = false;
    float i = 0;

    //Called whenever this object collides with something
    void OnCollisionEnter2D(Collision2D collision)
    {
        //if this object collides with the floor
        if (collision.gameObject.tag == "floor")
        {
            //if the arrow is already dead, kill object
            if (arrowDead == true)
            {
                Destroy(gameObject);
            }

            //Otherwise, make particles, change the scale to 0 (can't be seen) and set arrow to dead
            else
            {
                audio.Play();
                print("hit floor");
                // Particles spawn unrotated (identity rotation).
                Instantiate(particles, transform.position, new Quaternion(0f, 0f, 0f, 1f));
                // Scaling to zero hides the arrow but leaves it alive, so a later contact can
                // destroy it.
                transform.localScale = new Vector3(0f, 0f, 0f);
                arrowDead = true;
            }
        }

        //if the object hits the shield
        if (collision.gameObject.tag == "shield")
        {
            //if the arrow is already dead, kill it
            if (arrowDead == true)
            {
                Destroy(gameObject);
            }

            //Otherwise make particles, change scale to 0 and set arrow to dead
            else
            {
                audio.Play();
                Instantiate(particles, transform.position, new Quaternion(0f, 0f, 0f, 1f));
                transform.localScale = new Vector3(0f, 0f, 0f);
                arrowDead = true;
            }

            
            //Increase score as long as the player isnt dead
            if(GameStop.dead == false)
            {
                global.score++;
            }
            
            print("hit shield");
        }

        //If the arrow hits a soldier
        if (collision.gameObject.tag == "soldier")
        {
            print("hit soldier");

            //If the arrow is already dead, destroyed this object
            if (arrowDead == true)
            {
                Destroy(gameObject);
            }

            //Otherwise remove arrow's sprite image and set it to dead. Don't want it hittingthe spike while still in the air
            else
            {
                // The collider stays, so a later contact with the floor or shield still counts.
                spRender.sprite = null;
                arrowDead = true;
            }

            // One arrow reaching a soldier ends the game.
            GameStop.dead = true;
        }
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
