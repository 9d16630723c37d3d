/*
 * Each frame puts the camera two units right of the player, then clamps it so the orthographic
 * view stays inside the Bounds box.
 */
using UnityEngine;

public class CameraFollower : MonoBehaviour {

	public Transform player;
	public BoxCollider2D Bounds;
	
	private Vector3 _min;
	private Vector3 _max;
	
	public Vector2 Margin, Smoothing;
	

	// Use this for initialization
	void Start () {
		_min = Bounds.bounds.min;
		_max = Bounds.bounds.max;

	}
	
	// Update is called once per frame
	void Update () {
		// Bounds are re-read every frame so a moving box is still respected.
		_min = Bounds.bounds.min;
		_max = Bounds.bounds.max;
		transform.position = player.position + new Vector3(2, 0 , -10);

		var x = transform.position.x;
		var y = transform.position.y;
			
		// Orthographic size is half the view height; times aspect gives half the width, e.g. 5 at
		// 16:9 gives about 8.9.
		var cameraHalfWidth = camera.orthographicSize * ((float)Screen.width / Screen.height);
		
		x = Mathf.Clamp(x, _min.x + cameraHalfWidth, _max.x -cameraHalfWidth);
		y = Mathf.Clamp(y, _min.y + camera.orthographicSize, _max.y -camera.orthographicSize);
		transform.position = new Vector3(x , y, -10);
		
		
	}
}
