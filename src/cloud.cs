using UnityEngine;

/// <summary>
/// A cloud that scrolls right and wraps back to the left.
/// </summary>
public class cloud : MonoBehaviour
{

    //Random speed
    private float cloudSpeed;

    // Use this for initialization
    void Start()
    {

        cloudSpeed = Random.Range(1f, 2f);
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(cloudSpeed * Time.deltaTime, 0, 0);

        //If this object has gone right of the screen
        //Move back to the left side and repeat
        //Chance for another cloud to appear, so they all not appear at same time
        if (transform.position.x > Random.Range(5.5f, 8f))
        {
            cloudSpeed = Random.Range(.1f, 1f);
            transform.position = new Vector3(-5f, Random.Range(-1, 3), transform.position.z);
        }
    }
}
