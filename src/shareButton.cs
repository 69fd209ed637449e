/*
 * Shows a share button once the game is over and opens a tweet with the score. Update rebuilds the
 * message every frame from global.score. While the player lives, the button is held at zero scale;
 * after death, enlarge stays set and the scale grows.
 */
using UnityEngine;

public class shareButton : MonoBehaviour
{
    public GameObject button;

    const string TWITTER_ADDRESS = "http://twitter.com/intent/tweet";
    const string TWEET_LANGUAGE = "en";

    string textToDisplay;

    bool enlarge;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        textToDisplay = "I just scored " + global.score + " on Sacred Shield, check it out: https://play.google.com/store/apps/details?id=com.BraraTec.SacredShield @Zenvavia";

        if (GameStop.dead == false)
        {
            button.transform.localScale = new Vector3(0, 0, 0);
            
        }

        else
        {
            enlarge = true;
        }

        if(enlarge == true)
        {
            // Each rate is twice its bound, such as 3.22 per second toward 1.61, so each axis
            // grows from zero in about 0.5 s.
            if(button.transform.localScale.x < 1.61f)
            {
                transform.localScale = new Vector3(transform.localScale.x + 3.22f * Time.deltaTime, transform.localScale.y, transform.localScale.z);
            }

            if (button.transform.localScale.y < 1.122f)
            {
                transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y + 2.244f * Time.deltaTime, transform.localScale.z);
            }

            if (button.transform.localScale.z < 1.14f)
            {
                transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, transform.localScale.z + 2.28f * Time.deltaTime);
            }
        }
    }


    //Share on twitter
    public void twitterShare()
    {
        if (GameStop.dead == true)
        {
            // Both values are URL-escaped so spaces and symbols survive as query parameters.
            Application.OpenURL(TWITTER_ADDRESS +
                   "?text=" + WWW.EscapeURL(textToDisplay) +
                   "&lang=" + WWW.EscapeURL(TWEET_LANGUAGE));
        }
    }
}
