using UnityEngine;

public class FireMovement : MonoBehaviour {
	public Transform target;
		// Use this for initialization
		void Start () {
		
		}
		
		// Update is called once per frame
		void Update () {
		float posx = target.position.x;
		// Net factor 0.6: a target at x=10 puts the fire at x=6.
		transform.position = new Vector3 (posx+(posx*-0.4f), 1.9f, 1.40f);
		}
}
