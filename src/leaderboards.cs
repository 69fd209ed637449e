using UnityEngine;
using GooglePlayGames;

/// <summary>
/// Activates Play Games as the Social platform and opens its leaderboard.
/// </summary>
public class leaderboards : MonoBehaviour {

    // Use this for initialization
    void Start () {
        // Must run before any Social call so it reaches Play Games.
        PlayGamesPlatform.Activate();

    }
	
	// Update is called once per frame
	void Update () {
	
	}


    //Shows leaderboards
    public void showLeaderboard()
    {
        Social.ShowLeaderboardUI();
    }
}
