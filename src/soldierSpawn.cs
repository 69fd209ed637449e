using UnityEngine;

/// <summary>
/// Spawns a random knight every 2 s while the player is alive.
/// </summary>
public class soldierSpawn : MonoBehaviour {
    public GameObject knight1;
    public GameObject knight3;
    public GameObject knight6;

    //Three different sprites of the same knight,
    //so variety in every game some knight is stronger and weaker
    int knightNum;
    GameObject knight;
	// Use this for initialization
    float i = 0;
    float interval = 2;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (GameStop.dead == false)
        {
            //Random sprite setting
            knightNum = Random.Range(1, 4);
            
            if(knightNum == 1)
            {
                knight = knight1;
            }

            if(knightNum == 2)
            {
                knight = knight3;
            }

            if(knightNum == 3)
            {
                knight = knight6;
            }

            
            //I limit the interval between each knight would be nice
            i += 1 * Time.deltaTime;
            // The timer freezes on death, so after a restart a new instance starts again from 0.
            if (i > interval)
            {
                //ah yes, that is it. Generate a knight at a certain pos
                Instantiate(knight, transform.position, transform.rotation);
                i = 0;
            }
        }
	}
}
