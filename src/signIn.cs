using UnityEngine;

/// <summary>
/// Tries a Play Games sign-in on load; failure is only logged.
/// </summary>
public class signIn : MonoBehaviour {

	// Use this for initialization
	void Start () {
        Social.localUser.Authenticate((bool success) =>
        {
            if (!success)
            {
                print("failed to sign in");
            }
        });
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
