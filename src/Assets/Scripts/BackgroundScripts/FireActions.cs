/*
 * Jiggles the object around a small square of 0.1-unit steps (up, left, down, right) on fixed
 * frames, so each lap ends where it began.
 */
using UnityEngine;

public class FireActions : MonoBehaviour {
	public int delay;

	// Use this for initialization
	void Start () {
		delay = 0;
	}
	
	// Update is called once per frame
	void Update () {
		float x = transform.position.x;
		float y = transform.position.y;
		float z = transform.position.z;

		// delay runs 1 to 8 and then drops to 0, so each step repeats every nine frames.
		if (delay < 8) {
						delay++;
				} else {
						delay = 0;
				}
		if (delay == 2) {
						 transform.position = new Vector3 (x, y+0.1f, z);
				}
		if (delay == 4) {
			transform.position = new Vector3 (x-0.1f, y, z);
				}
		if (delay == 6) {
			transform.position = new Vector3 (x, y-0.1f, z);
				}
		if (delay == 8) {
			transform.position = new Vector3 (x+0.1f, y, z);
				}
						
	}
}
