/*
 * Reports the outcome of a fireball bowled at the computer's wicket. A trigger tagged Wicket
 * counts as a hit and one tagged ScoreCollider as a miss, and each is passed to BowlingEvent,
 * which puts the ball back at the originalPos recorded here.
 */
using UnityEngine;

public class BowlBall : MonoBehaviour {
	// Assign the MatchController Script in the Inspector Panel
	public MatchController matchController;
	// Assign the BowlingEvent Script in the Inspector Panel
	public BowlingEvent bowlingEvent;

	// Holds the position the Fireball starts at
	public Vector3 originalPos;

	// Store the original position in OnEnable
	void OnEnable(){
		// originalPos is captured on every enable, so it holds wherever the ball sits when it is
		// activated; BowlingEvent resets the position of each spent ball for that reason.
		originalPos = gameObject.transform.position;
	}

	// This function detects that the object has hit the attached collider
	void OnTriggerEnter2D(Collider2D collision){
		// If the collider that was hit is a wicket (used on hitting into the wicket at the end of the pitch)
		if(collision.tag == "Wicket"){
			// Display a hit text in the debug panel
			Debug.Log("Hit Target");

			// Call the Bowling Events script
			bowlingEvent.BallHit();

			this.enabled = false;
		}

		if(collision.tag == "ScoreCollider"){
			// Display a Missed text in the debug panel
			Debug.Log("Collided with Missed Trigger");

			// Call the Bowling Events script
			bowlingEvent.BallMissed();

			this.enabled = false;
		}
	}
}
