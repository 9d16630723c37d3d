using UnityEngine;

public class EnemyRunning : MonoBehaviour {
	public int starter;
	public Transform player;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Stays still until the player passes x=30, then moves 0.1 left per frame.
		if (player.position.x > 30.0f) {
			transform.Translate (-0.1f, 0.0f, 0.0f);		
				}
			}
	void OnTriggerEnter2D(Collider2D other){
		if (other.transform.name == "EnemyDestroyer") {
			Destroy(this.gameObject);
				}
			}
}
