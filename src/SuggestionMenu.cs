using UnityEngine;


/// <summary>
/// Component with empty Start and Update; it does nothing at runtime.
/// </summary>
public class SuggestionMenu : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

    void Update ()
    {
    }
}
