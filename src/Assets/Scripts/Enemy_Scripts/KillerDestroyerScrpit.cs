using UnityEngine;

public class KillerDestroyerScrpit : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D des){
				if (des.transform.name == "EnemyDestroyer") {
						Destroy (this.gameObject);
				}
		}
}
