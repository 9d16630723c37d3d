using UnityEngine;

public class CarrigeAFollowing : MonoBehaviour {

	public Transform carrige;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Keeps this object two units left of and one below carrige.
		transform.position = carrige.position+new Vector3 (-2.0f, -1.0f, 0.0f);
	}
}
