/*
 * Moves one tutorial ball for BattingTutorial: on enable it records its start position and is
 * launched straight down, and a bat collision makes it ignore the wicket and bat from then on.
 * Reaching a ScoreCollider-tagged trigger reports a hit, and a trigger named Wicket a miss; either
 * way the ball deactivates and ignores the four score triggers before reporting.
 */
using UnityEngine;
using System.Collections;

public class FireBallTutorial : MonoBehaviour
{
	public BattingTutorial battingTutorial;

	public Vector3 originalPos;

	public float ballSpeed = 1000f;

	public GameObject wicket;
	public GameObject bat;

	public AudioSource batHitSound;

	public GameObject scoreTrigger01;
	public GameObject scoreTrigger02;
	public GameObject scoreTrigger03;
	public GameObject scoreTrigger04;

	void OnEnable()
	{
		originalPos = gameObject.transform.position;

		GetComponent<Rigidbody2D>().velocity = Vector2.down * ballSpeed;

		StartCoroutine("FindColliders");
	}

	IEnumerator FindColliders()
	{
		// GameObject.Find only returns active objects, so the four named colliders must be active
		// when this runs at the end of the frame after enable.
		yield return new WaitForEndOfFrame();

		scoreTrigger01 = GameObject.Find("TopCollider");
		scoreTrigger02 = GameObject.Find("BottomCollider");
		scoreTrigger03 = GameObject.Find("LeftCollider");
		scoreTrigger04 = GameObject.Find("RightCollider");
	}

	void OnCollisionEnter2D(Collision2D collisionInfo)
	{
		if (collisionInfo.collider.name == "Bat") // The collided object's name
		{
			batHitSound.Play();

			// After a hit off the bat the ball can no longer strike the wicket or be struck again.
			Physics2D.IgnoreCollision(wicket.GetComponent<Collider2D>(), GetComponent<Collider2D>());
			Physics2D.IgnoreCollision(bat.GetComponent<Collider2D>(), GetComponent<Collider2D>());
		}
	}

	void OnTriggerEnter2D(Collider2D collision)
	{
		// If the collider has the ScoreCollider tag
		if(collision.tag == "ScoreCollider")
		{
			Debug.Log("Atemmpt Number " + battingTutorial.attemptNumber + " Scored");
			gameObject.SetActive(false);

			Physics2D.IgnoreCollision(scoreTrigger01.GetComponent<Collider2D>(), GetComponent<Collider2D>());
			Physics2D.IgnoreCollision(scoreTrigger02.GetComponent<Collider2D>(), GetComponent<Collider2D>());
			Physics2D.IgnoreCollision(scoreTrigger03.GetComponent<Collider2D>(), GetComponent<Collider2D>());
			Physics2D.IgnoreCollision(scoreTrigger04.GetComponent<Collider2D>(), GetComponent<Collider2D>());

			battingTutorial.BallHit();
		}

		// Both checks run in turn, so a collider matching both reports a hit and then a miss.
		if(collision.name == "Wicket")
		{
			Debug.Log("Atemmpt Number " + battingTutorial.attemptNumber + " Hit wicket");
			gameObject.SetActive(false);

			Physics2D.IgnoreCollision(scoreTrigger01.GetComponent<Collider2D>(), GetComponent<Collider2D>());
			Physics2D.IgnoreCollision(scoreTrigger02.GetComponent<Collider2D>(), GetComponent<Collider2D>());
			Physics2D.IgnoreCollision(scoreTrigger03.GetComponent<Collider2D>(), GetComponent<Collider2D>());
			Physics2D.IgnoreCollision(scoreTrigger04.GetComponent<Collider2D>(), GetComponent<Collider2D>());

			battingTutorial.BallMissed();
		}
	
	}
}
