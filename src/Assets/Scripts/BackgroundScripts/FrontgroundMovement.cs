using UnityEngine;

public class FrontgroundMovement : MonoBehaviour {
	
	public Transform target;
	// Use this for initialization
	void Start () {
	
		}
	
	// Update is called once per frame
	void Update () {
		float posx = target.position.x;
		// Half the target's x plus a -6 offset: x=10 gives -1.
		transform.position = new Vector3 (-6.0f+posx-(posx*0.5f), -3.35f, -6);
		}
	}
