using UnityEngine;

/// <summary>
/// Falling rock; arrow.cs reacts only to the tags it checks, so a rock gives no score.
/// </summary>
public class rockScript : MonoBehaviour
{

    //Just a simple rock that falls and spins. No scoring gained by deflecting this, also will kill soldiers
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Random.Range with int bounds gives -5 to 4, so the spin leans slightly negative.
        rigidbody2D.AddTorque(Random.Range(-5, 5) * Time.deltaTime);
    }
}
