/*
 * Each frame, moves the player at a fixed speed from the sign of each input axis. It switches the
 * animator between idle (0) and moving (1), and mirrors the sprite to face the horizontal
 * direction.
 */
using UnityEngine;

public partial class PlayerController : MonoBehaviour {
	public float movespeed;
	private Animator animator;

	public PlayerController () {
		movespeed = 5f;
	}
		
	void Start()
	{
		// Cached here because Update sets the animation state every frame.
		animator = GetComponent<Animator>();
	}

	// Update is called once per frame
	void Update () {
	
		float dt = Time.deltaTime;
	
		// only on desktop version
		
		if (Input.GetKey (KeyCode.Escape))
			Application.Quit();
		
		Vector3 vec = new Vector3(0, 0, 0);
		
		// Only the sign of each axis is used, so partial stick tilt moves at full speed. Diagonals
		// move √2 times faster, about 7.07 instead of 5 units per second.
		bool left = Input.GetAxis("Horizontal") < 0;
		bool right = Input.GetAxis("Horizontal") > 0;
		bool up = Input.GetAxis("Vertical") > 0;
		bool down = Input.GetAxis("Vertical") < 0;
		
		if ( right ) 
			vec = vec + new Vector3 (movespeed * dt, 0, 0);
		if ( left )
			vec = vec + new Vector3 (-movespeed * dt, 0, 0);
		if ( up ) 
			vec = vec + new Vector3 (0, movespeed * dt, 0);
		if ( down )
			vec = vec + new Vector3 (0, -movespeed * dt, 0);
	
	
		transform.position += vec;
		
		
		// Actualisierung des Bewegungszustandes
		if (vec.magnitude > 0)
			animator.SetInteger("PlayerAnimState", 1);
		else
			animator.SetInteger("PlayerAnimState", 0);
		
		
		// Spiegelung
		Vector3 s = transform.localScale;
		
		// Any frame without leftward motion, including standing still, resets the player to face
		// right.
		if (vec.x < 0) 
			transform.localScale = new Vector3 (-Mathf.Abs(s.x), s.y, s.z);
		else 	
			transform.localScale = new Vector3 (Mathf.Abs(s.x), s.y, s.z);
		
		
	}
}
