using UnityEngine;

public class FarBackgroundMovement : MonoBehaviour {
	public Transform target;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		float posx = target.position.x;
		// Net factor 0.7: a target at x=10 puts this layer at x=7.
		transform.position = new Vector3 (posx+(posx*-0.3f), -1.38f, 2);
	}
}
