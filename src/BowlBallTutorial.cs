/*
 * Reports how a tutorial bowled ball ends: a Wicket-tagged trigger counts as a hit and a
 * ScoreCollider-tagged one as a miss, reported to BowlingEventTutorial before this component
 * disables itself.
 */
using UnityEngine;

public class BowlBallTutorial : MonoBehaviour
{
	public BowlingEventTutorial bowlingEventTutorial;

	public Vector3 originalPos;

	void OnEnable()
	{
		originalPos = gameObject.transform.position;
	}

	void OnTriggerEnter2D(Collider2D collision)
	{
		// If the collider has the Wicket tag
		if(collision.tag == "Wicket")
		{
			Debug.Log("Hit Target");
	 
	 		bowlingEventTutorial.BallHit();
			enabled = false;
		}

		if(collision.tag == "ScoreCollider")
		{
			Debug.Log("Collided with Missed Trigger");
	 
	 		bowlingEventTutorial.BallMissed();
			enabled = false;
		}
	}
}
