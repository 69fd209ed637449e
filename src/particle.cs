using UnityEngine;

/// <summary>
/// Keeps the particles drawn on their own sorting layer.
/// </summary>
public class particle : MonoBehaviour {

    // Use this for initialization
    void Start () {
        particleSystem.renderer.sortingLayerName = "explosions" ;	
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
}
