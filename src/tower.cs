using UnityEngine;

/// <summary>
/// Empty; towers work only through their tags, checked in player.cs.
/// </summary>
public class tower : MonoBehaviour {

	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
        
	}
}
