using UnityEngine;

/// <summary>
/// Empty behaviour; it has no effect on play.
/// </summary>
public class HelpScript : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
