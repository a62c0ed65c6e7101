/*
 * Drives one fireball bowled at the player's batsman and decides what its flight counts as.
 * OnEnable records the start position, takes the speed from the opponent's
 * ImportTeamData.teamFireBallSpeed, launches the ball straight down and, one frame later, looks up
 * four boundary colliders by name. A solid collision with the object named Bat makes the ball
 * ignore the wicket and the bat from then on. Triggers end the flight: a ScoreCollider counts as a
 * hit, a Fielder as a catch and the Wicket as a miss, and each is reported to BattingEvent after
 * the ball deactivates itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// BattingEvent reads originalPos to put the ball back after each outcome. Because OnEnable
/// overwrites it on every activation, the ball has to be moved back before it is activated again.
/// </summary>
public class FireBall : MonoBehaviour {
	// Assign the MatchController Script in the Inspector Panel
	public MatchController matchController;

	// Assign the BattingEvent Script in the Inspector Panel
	public BattingEvent battingEvent;

	// Holds the fireball speed assigned by the match controller
	public float ballSpeed;

	// Holds the original position used to reset the fireball position
	public Vector2 originalPos;

	// Assign the Wicket Object
	public GameObject wicket;

	// Assign the Bat Object
	public GameObject bat;

	// Assign the bat hit sound in the Inspector Panel
	public AudioSource batHitSound;

	// Attach the colliders used for trigger checking in OnTriggerEnter2D function
	GameObject scoreTrigger01;
	/// <summary>
	/// These fields are filled only by FindColliders, one frame after OnEnable, and are used to
	/// make this ball ignore all four boundaries once its outcome is decided.
	/// </summary>
	GameObject scoreTrigger02;
	GameObject scoreTrigger03;
	GameObject scoreTrigger04;

	// Set the colliders used in the trigger check and begin rolling
	void OnEnable(){
		// Store the original position in OnEnable
		originalPos = gameObject.transform.position;

		// Store the fireball speed from the match controller selection made in the team batsman selection screen
		ballSpeed = matchController.computerBatsmanList.GetComponent<ImportTeamData>().teamFireBallSpeed;

		// Shoot the fireball down from the start position
		GetComponent<Rigidbody2D> ().velocity = Vector2.down * ballSpeed;

		// Find the colliders used to check for trigger collisions
		StartCoroutine("FindColliders");
	}

	// This function detects items with a 2D collider and checks the collision information
	void OnCollisionEnter2D(Collision2D collisionInfo) {
		// If the bat's collider is hit
		if (collisionInfo.collider.name == "Bat") {
			// Play the sound effect
			batHitSound.Play ();

			// Ignore the wicket collider, we don't need this to trigger death any more
			Physics2D.IgnoreCollision(wicket.GetComponent<Collider2D>(), GetComponent<Collider2D>());

			// Ignore the bat after the first collision to prevent the fires ball hitting twice when hitting the scoring zone
			Physics2D.IgnoreCollision(bat.GetComponent<Collider2D>(), GetComponent<Collider2D>());
		}
	}

	/* This function detects that the object has hit the attached collider
	needs to be here because we bypass the collider detection on the wicket and batsman colliders and need to use the scripts
	on all event colliders instead to allow the fireball to continue and die off when outside the play zone
	*/
	void OnTriggerEnter2D(Collider2D collision){
		// create a boolean that keeps track of which tag has been hit and only allows for one to work at a time
		bool fireballColliderHit = false;

		// If it hits the scoring zone
		if(collision.tag == "ScoreCollider" && !fireballColliderHit){
			// Reaching a ScoreCollider counts as a scoring hit, so BattingEvent.BallHit adds one
			// to scoreNumber.
			fireballColliderHit = true;

			// Display a scored text in the debug panel
			Debug.Log("Attempt Number " + battingEvent.attemptNumber +" Scored" + " (Hit " + collision.name + ")");

			// Deactivate the Fireball so it can't hit the other colliders and mess up the score function
			this.gameObject.SetActive(false);

			// Ignore the collision with all the other colliders to prevent messing with the results
			Physics2D.IgnoreCollision(scoreTrigger01.GetComponent<Collider2D>(), GetComponent<Collider2D>());
			Physics2D.IgnoreCollision(scoreTrigger02.GetComponent<Collider2D>(), GetComponent<Collider2D>());
			Physics2D.IgnoreCollision(scoreTrigger03.GetComponent<Collider2D>(), GetComponent<Collider2D>());
			Physics2D.IgnoreCollision(scoreTrigger04.GetComponent<Collider2D>(), GetComponent<Collider2D>());

			// Run the Score calculation code in the Batting Event Script
			battingEvent.BallHit();

			fireballColliderHit = false;
		}else{
		}

		// If it hits a fielder
		if(collision.tag == "Fielder" && !fireballColliderHit){
			// A fielder stops the ball, and BattingEvent.HitFielder shows fielderText without
			// changing scoreNumber.
			fireballColliderHit = true;

			// Display a scored text in the debug panel
			Debug.Log("Attempt Number " + battingEvent.attemptNumber + " Hit fielder");

			// Deactivate the Fireball so it can't hit the other colliders and mess up the score function
			this.gameObject.SetActive(false);

			// Ignore the collision with all the other colliders to prevent messing with the results
			Physics2D.IgnoreCollision(scoreTrigger01.GetComponent<Collider2D>(), GetComponent<Collider2D>());
			Physics2D.IgnoreCollision(scoreTrigger02.GetComponent<Collider2D>(), GetComponent<Collider2D>());
			Physics2D.IgnoreCollision(scoreTrigger03.GetComponent<Collider2D>(), GetComponent<Collider2D>());
			Physics2D.IgnoreCollision(scoreTrigger04.GetComponent<Collider2D>(), GetComponent<Collider2D>());

			// Run the Score calculation code in the Batting Event Script
			battingEvent.HitFielder();

			fireballColliderHit = false;
		}else{
		}

		// If it hits the wicket (need the check on the wicket Game Object name so the BowlBall Script doesn't run too)
		if(collision.name == "Wicket"){
			// Display a scored text in the debug panel
			Debug.Log("Attempt Number " + battingEvent.attemptNumber +" Hit wicket");

			// Deactivate the Fireball
			this.gameObject.SetActive(false);

			// Ignore the collision with all the other colliders to prevent messing with the results
			Physics2D.IgnoreCollision(scoreTrigger01.GetComponent<Collider2D>(), GetComponent<Collider2D>());
			// Only a ball the bat has not touched reaches this branch, because OnCollisionEnter2D
			// makes a struck ball ignore the wicket collider; BattingEvent counts it as a miss
			// with no score.
			Physics2D.IgnoreCollision(scoreTrigger02.GetComponent<Collider2D>(), GetComponent<Collider2D>());
			Physics2D.IgnoreCollision(scoreTrigger03.GetComponent<Collider2D>(), GetComponent<Collider2D>());
			Physics2D.IgnoreCollision(scoreTrigger04.GetComponent<Collider2D>(), GetComponent<Collider2D>());

			// Run the Score calculation code in the Batting Event Script
			battingEvent.BallMissed ();
		}
	}

	// This function is what does the search and find and stores the colliders
	IEnumerator FindColliders(){
		// Pauses the function for the end of the frame
		yield return new WaitForEndOfFrame();

		// Find the Game Objects
		scoreTrigger01 = GameObject.Find("TopCollider");
		// GameObject.Find returns only active objects with exactly this name, so each boundary
		// must be active and named as written here; the lookup runs again on every activation.
		scoreTrigger02 = GameObject.Find("BottomCollider");
		scoreTrigger03 = GameObject.Find("LeftCollider");
		scoreTrigger04 = GameObject.Find("RightCollider");
	}
}
