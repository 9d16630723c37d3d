using UnityEngine;

/// <summary>
/// Empty; PlayerControl detects GameEnd by object name, not this type.
/// </summary>
public class GameEnd : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
