/*
 * Runs the player each physics step: it ground-checks with a linecast, feeds state to the
 * Animator, turns arrow keys into forces and crouches by shrinking the box collider. Trigger
 * callbacks load scene 2 on deadly contacts, set Pushing near carriage or palisade objects, and
 * set ende at the goal, which stops input and later loads scene 2.
 */
using UnityEngine;

public class PlayerControl : MonoBehaviour {
	public bool grounded;
	public Transform LineStart;
	public Transform LineEnd;
	public bool Downed;
	public bool Pushing;
	public int delay;
	public bool ende;
	
	// Use this for initialization
	void Start () {
		ende = false;	
		}
	
	void FixedUpdate(){
		// Only colliders on the Ground layer between LineStart and LineEnd count; the shift turns
		// the layer index into a mask.
		grounded = Physics2D.Linecast (LineStart.position, LineEnd.position, 1 << LayerMask.NameToLayer ("Ground"));
		Downed = Input.GetKey (KeyCode.DownArrow);
		var anim = GetComponent<Animator>();
		anim.SetFloat("Vel", rigidbody2D.velocity.x);
		anim.SetBool ("Down" , Downed);
		anim.SetBool ("Pusher", Pushing);
		anim.SetBool ("Ende", ende);
		// After ende is set, delay counts physics steps; past 200 scene 2 loads, about four
		// seconds at a 0.02 s step.
		if (ende){delay++;}
		if (delay>200){
			Application.LoadLevel(2);
				}
		if (!ende) {
				if (Input.GetKey (KeyCode.RightArrow)){
						if (Input.GetKey (KeyCode.DownArrow)) {
								// Holding Down halves the push from 100 to 50.
								rigidbody2D.AddForce (new Vector2 (50.0f, 0.0f));
								} else {
								rigidbody2D.AddForce (new Vector2 (100.0f, 0.0f));
								}
						transform.rotation = Quaternion.Euler (new Vector3 (0.0f, 0.0f, 0.0f));
						}
				if (Input.GetKey (KeyCode.LeftArrow)){
						if (Input.GetKey (KeyCode.DownArrow)){
								rigidbody2D.AddForce (new Vector2 (-50.0f, 0.0f));
								} else {
								rigidbody2D.AddForce (new Vector2 (-100.0f, 0.0f));
								}
						// A 180° turn about y mirrors the sprite to face left.
						transform.rotation = Quaternion.Euler (new Vector3(0.0f, 180.0f, 0.0f));
						}
				if (Input.GetKey (KeyCode.UpArrow)) {
						// The force is added on every step the key is held while grounded, not
						// once per press.
						if (grounded)
								rigidbody2D.AddForce (new Vector2 (0.0f, 1600));
						
						}
				if (Input.GetKey (KeyCode.DownArrow)) {
						BoxCollider2D boxCollider = gameObject.GetComponent<BoxCollider2D> ();
						// Crouching lowers the collider height from 26 to 14.
						boxCollider.size = new Vector2 (19.0f, 14.0f);
						} else {
						BoxCollider2D boxCollider = gameObject.GetComponent<BoxCollider2D> ();
						boxCollider.size = new Vector2 (19.0f, 26.0f);
						}
				}
		}

	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject.name =="Killer") {
				//killer
					Application.LoadLevel(2);
				}
		if (other.gameObject.name == "Enemy") {
				// Touching Enemy is fatal only outside x 35.4 to 41.69.
				if (transform.position.x < 35.4f || transform.position.x > 41.69) {
					Application.LoadLevel(2);
						}
				}
		if (other.gameObject.name == "Destroyer") {
			//killer destroyed
				Application.LoadLevel(2);
				}
		if (other.gameObject.name == "GameEnd") {
			ende = true;
				}
		}
	void OnTriggerStay2D(Collider2D other){
		if (other.transform.name == "MudSlowingTrigger") {
						if (Input.GetKey (KeyCode.LeftArrow)) {
								// Mud pushes against the held direction, so walking right nets 100
								// − 35 = 65, or 15 when crouched.
								rigidbody2D.AddForce (new Vector2 (35.0f, 0.0f));
								}
						if (Input.GetKey (KeyCode.RightArrow)) {
								rigidbody2D.AddForce (new Vector2 (-35.0f, 0.0f));
								}
				}
		if (other.transform.name == "CarrigeA" || other.transform.name =="PalisadeA") {
			// Pushing stays true while overlapping and is cleared only in OnTriggerExit2D.
			Pushing = true;
				}
		}
	void OnTriggerExit2D(Collider2D other){
		if (other.transform.name == "CarrigeA" || other.transform.name =="PalisadeA") {
						Pushing = false;
				}
			}
	
	void Raycasting(){
		Debug.DrawLine (LineStart.position, LineEnd.position, Color.green);
		Debug.DrawLine (transform.position, transform.position, Color.green);
		}
}
