/*
 * Holds the shared game-over flag and restarts a run. Arrows set dead when one hits a soldier, and
 * escape zeroes the static score, arrow count and spawn interval, clears the flags, then reloads
 * scene 1.
 */
using UnityEngine;

public class GameStop : MonoBehaviour
{

    //Stops game
    public static bool dead = false;
    static bool restartF = false;
    private float i = 0;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (restartF == true)
        {
            escape();
        }

        if(dead == true)
        {
            // Counts seconds since death, so test restarts only after more than 2 s.
            i += 1 * Time.deltaTime;
        }

       
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            escape();
        }
    }

    //DIE
    public static void escape()
    {
        global.score = 0;
        global.numArrow = 0;
        arrowSpawn.interval = 1;
        dead = false;
        restartF = false;
        Application.LoadLevel(1);
    }

    public void test()
    {
        print("restarting");
        if(dead == true && i > 2)
        {
            escape();
            i = 0;
        }
    }

}
