using UnityEngine;

/// <summary>
/// Shows the stored best score.
/// </summary>
public class highScoreScreen : MonoBehaviour
{

    public TextMesh txt;

    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        txt.text = "Highscore: " + global.highScore;
    }
}
