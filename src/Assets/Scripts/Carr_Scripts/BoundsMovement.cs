using UnityEngine;

public class BoundsMovement : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Per-frame step in local space, so speed tracks frame rate.
		transform.Translate (0.05f, 0.0f, 0.0f);
	}
}
