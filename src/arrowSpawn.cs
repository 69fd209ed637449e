using UnityEngine;

/// <summary>
/// Spawns arrows and rocks above the field while the player is alive.
/// </summary>
public class arrowSpawn : MonoBehaviour
{
    //Can set interval
    public static float interval = 1;
    public GameObject arrow;
    public GameObject rock;
    float i = 0;

    // Use this for initialization
    void Start()
    {    
    }

    // Update is called once per frame
    void Update()
    {
        i += 1 * Time.deltaTime;
        // After more than 10 arrows, the gap drops to 0.75 s. GameStop.escape sets it back to 1 on
        // a restart.
        if(global.numArrow > 10)
        {
            interval = .75f;
        }

        //Check the inteverval. Make sure player isn't dead
        if (i > interval && GameStop.dead == false)       
        {
            //1 in 5 chance for a rock
            if (Random.Range(0, 5) == 3)
            {
                //Rock spawns with the arrow's rotation
                Instantiate(rock, new Vector3(Random.Range(-1.47f, 1.47f), 6, 0), arrow.transform.rotation);
                i = 0;
            }

            else
            {
                //Spawns an arrow that is at a random position between -1.47f and 1.47f, whil the y is 6
                Instantiate(arrow, new Vector3(Random.Range(-1.47f, 1.47f), 6, 0), arrow.transform.rotation);
                // Rocks do not count toward numArrow, so only arrows speed up spawning.
                global.numArrow++;
                i = 0;
            }
            
        }
    }

}
