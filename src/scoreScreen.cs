using UnityEngine;

/// <summary>
/// Slides the scoreboard down after death.
/// </summary>
public class scoreScreen : MonoBehaviour {

    //score goes down from the floor
    public float yPos = -4.883887f;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () 
    {
	   //Once player is dead, score goes down and reveals scoreboard
       if(GameStop.dead == true)
       {
           //From the above variable, once it past that point,
           //stop going down
           if(transform.position.y > yPos)
           {
               // Can overshoot yPos by one frame's movement.
               transform.Translate(0, -10 * Time.deltaTime, 0);
           }
       }
	
	}
}
