using UnityEngine;

/// <summary>
/// The shield: touch, on-screen buttons or arrow keys change xVel, and towers block movement.
/// </summary>
public class player : MonoBehaviour
{
    //Is this android version?
    //Using boolean to control touch controls and GUI controls
    public bool androidVersion;

    //Scales can be changed
    public static float scaleX;
    public static float scaleY;
    private string textToDisplay;

    public static GameObject currentTarget;

    //Speed for the movement, set in the inspector
    private float xVel;
    public float speed;

    //Max speed. Can keep it only
    public float maxSpeed = 0.5f;

    public GUISkin mySkin;
    bool left = false;

    //Buttons
    Rect restart = new Rect(Screen.width / 5, Screen.height * .84f, 150, 100);
    Rect share = new Rect(Screen.width * .5f, Screen.height * .84f, 150, 100);
    Rect leftButton = new Rect(0, 0, Screen.width / 2f, Screen.height);
    Rect rightButton = new Rect(Screen.width / 2, 0, Screen.width / 2f, Screen.height);
    //End Buttons

    //Towers
    bool towerLeft;
    bool towerRight;

    //Sprites
    int sprite;

    // Use this for initialization
    void Start()
    {
    }

    //Collision
    void OnCollisionEnter2D(Collision2D collision)
    {

        print("collided");
      
        //Check if towerLeft is towering you
        if (collision.gameObject.tag == "towerLeft")
        {
            //Getting rid of velocity to keep things exciting
            xVel = 0;
            towerLeft = true;
        }

        //Otherwise, we are free to move!
        else
        {
            towerLeft = false;
        }

        //Check if towerRight is towering you
        if (collision.gameObject.tag == "towerRight")
        {
            //Damnit
            xVel = 0;
            towerRight = true;
            print("touching right tower");
        }

        //Holy crap you are free!
        else
        {
            towerRight = false;
        }
    }

    // Update is called once per frame
    void Update()
    {

        //Moving in x axis, no matter if android or not
        transform.Translate(xVel * Time.deltaTime, 0, 0);


        //Is it the Android version?
        if (androidVersion == true)
        {
            //See how many things are being touchysensitive
            if (Input.touchCount > 0)
            {
                //If I have touched the right side of the sacred shield. SACRED SHIELD YOU TOUCH ME
                if (Input.GetTouch(0).position.x > Screen.width / 2 && towerRight != true)
                {
                    //Sacred shield you are free to tou.
                    towerLeft = false;
                    xVel += speed * Time.deltaTime;
                }

                //Otherwise, you are moving towards the left
                if (Input.GetTouch(0).position.x < Screen.width / 2 && towerLeft != true)
                {
                    //Yeah no Towers anymore
                    towerRight = false;
                    xVel -= speed * Time.deltaTime;
                }

                //And if you are losing the game, may you just restart the game
                //The rect's y runs from the top of the screen, a touch's from the bottom
                if (restart.Contains(new Vector2(Input.GetTouch(0).position.x, Screen.height - Input.GetTouch(0).position.y)) && GameStop.dead == true)
                {
                    GameStop.escape();
                }
            }
        }


    }


    //GUI
    void OnGUI()
    {

        GUI.skin = mySkin;

        // OnGUI can run several times per frame, so acceleration per frame can add up more than
        // once.
        if (androidVersion == false)
        {
            //Holding left or left arrow key is pushed down
            //Check that either key is down

            if (GUI.RepeatButton(leftButton, string.Empty) || Input.GetKey(KeyCode.LeftArrow))
            {
                //As long as not being touched by tower_left
                if (towerLeft != true)
                { 
                    //If not moving left
                    //Set towerRight to false
                    //Decrease velocity by speed variable * time since last update
                    if (left == false)
                    {
                        left = true;
                    }
                    towerRight = false;
                    xVel -= speed * Time.deltaTime;
                }
            }

            //Holding right or right arrow key is pushed down
            //Check that either key is down
            if (GUI.RepeatButton(rightButton, string.Empty) || Input.GetKey(KeyCode.RightArrow))
            {

                //As long as not being touched by tower_right
                if (towerRight != true)
                {

                    //If not moving right
                    //Set towerLeft to false
                    //Increase velocity by speed variable * time since last update
                    if (left == true)
                    {
                        left = false;
                    }
                    towerLeft = false;
                    xVel += speed * Time.deltaTime;
                }
            }
        }
    }


}
