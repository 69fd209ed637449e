using UnityEngine;

/// <summary>
/// Shows the current score every frame.
/// </summary>
public class scoreDisplay : MonoBehaviour {

    public TextMesh txt;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        txt.text = global.score.ToString();
	}
}
