using UnityEngine;
using GooglePlayGames;

/// <summary>
/// Title-screen buttons; activates Play Games first.
/// </summary>
public class startButton : MonoBehaviour {
    public GUISkin mySkin;
    bool started = false;
	// Use this for initialization
	void Start () {
        PlayGamesPlatform.Activate();

	}
	
	// Update is called once per frame
	void Update () {
	
	}

    //Loads the guide scene
    public void restart()
    {
        Application.LoadLevel("guide"); 
    }

    //Starts the game
    public void startGame()
    {
        Social.localUser.Authenticate((bool success) =>
        {
            if (!success)
            {
                print("failed to sign in");
            }
        });

        // Loads right away; sign-in finishes in the background without waiting.
        Application.LoadLevel("scene");
    }
}
