using UnityEngine;
using GooglePlayGames;

/// <summary>
/// Static score state shared across scenes and scripts.
/// </summary>
public class global : MonoBehaviour
{
    //Scoring variables
    public static int numArrow = 0;
    public static int score = 0;
    public static int highScore;

    // Use this for initialization
    void Start()
    {
        //If a user has played before, their highscore is saved on the device
        highScore = PlayerPrefs.GetInt("high score");

    }

    // Update is called once per frame
    void Update()
    {
        //Once score is past the high score, update the highscore on the device and change variable highscore
        if (score > highScore)
        {
            highScore = score;
            // Saved and reported every frame the score rises, so each new point is reported once.
            PlayerPrefs.SetInt("high score", highScore);
            Social.ReportScore(score, "YOUR_LEADERBOARD_ID", (bool success) =>
            {
            });
            print(highScore);
        }
    }
}
