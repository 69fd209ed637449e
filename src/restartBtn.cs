using UnityEngine;

/// <summary>
/// Full-screen-size GUI button that restarts once the player is dead.
/// </summary>
public class restartBtn : MonoBehaviour {
    public GUITexture guitexture;
    public GUISkin skin;

	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
	}

    void OnGUI()
    {
        
        GUI.skin = skin;
        // Restart button, only works once the player is dead
        if (GUI.Button(new Rect(0, 0, Screen.width, Screen.height), " ") && GameStop.dead == true)
        {
            GameStop.escape();
        }
    }
}
