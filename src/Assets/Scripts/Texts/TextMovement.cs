using UnityEngine;

public class TextMovement : MonoBehaviour {
	public Transform player;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	float playerx = player.position.x;
	// Once the player passes x=146, slides left 0.1 per frame until x=147.
	if (playerx > 146.0f) {
			if(transform.position.x > 147.0f)
			transform.Translate(-0.1f, 0.0f, 0.0f);
				}
	
		}
}
