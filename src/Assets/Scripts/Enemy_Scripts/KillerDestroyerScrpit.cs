/*
 * Removes its own object once it enters a trigger named EnemyDestroyer.
 */
using UnityEngine;

public class KillerDestroyerScrpit : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D other){
				if (other.transform.name == "EnemyDestroyer") {
						Destroy (this.gameObject);
				}
		}
}
