/*
 * Runs the three-ball bowling tutorial: enabling it activates the first ball with sideways
 * movement on, ReleaseBall stops that movement and launches the ball straight down, and the ball's
 * BowlBallTutorial reports back through BallHit or BallMissed. Each report hides the ball and
 * starts BowlNextBall, or EndGame when attemptNumber is 2, which shows the finished screen and
 * hides this tutorial.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using TouchControlsKit;

/// <summary>
/// This script handles the bowler side of the game
/// </summary>
public class BowlingEventTutorial : MonoBehaviour
{
	public GameObject bowlingTutorialGameplay;
	public GameObject tutorialFinished;

	public Button bowlButton;

	public float ballSpeed = 3000f;

	public GameObject[] ballList;

	public AudioSource wicketHitSound;
	public AudioSource crowdSound;

	public GameObject hitText;
	public GameObject missText;

	public int scoreNumber;
	public int attemptNumber;

	void OnEnable()
	{
		scoreNumber = 1;
		attemptNumber = 0;

		ballList[attemptNumber].SetActive(true);

		for (int i = 0; i < ballList.Length; i++)
		{
		ballList[i].GetComponent<MoveBallSidewaysTutorial>().enabled = true;
		}
	}

	public void ReleaseBall()
	{
		ballList[attemptNumber].GetComponent<MoveBallSidewaysTutorial>().enabled = false;

		// With the default ballSpeed of 3000 this gives a velocity of (0, -3000).
		ballList[attemptNumber].GetComponent<Rigidbody2D>().velocity = Vector2.down * ballSpeed;

		// Stays blocked until BowlNextBall or EndGame turns it back on, so one ball is released
		// per attempt.
		bowlButton.interactable = false;
	}

	public void BallMissed()
	{
		if (attemptNumber == 2)
		{
			crowdSound.Play();

			missText.SetActive(true);
			iTween.ShakePosition(missText, new Vector3(10, 10, 0f), 1f);

			Debug.Log("Wicket missed, that was the final attempt");

			ballList[attemptNumber].SetActive(false);

			// If one round over...
			StartCoroutine("EndGame");
		}
		else
		{
			crowdSound.Play();

			missText.SetActive(true);
			iTween.ShakePosition(missText, new Vector3(10, 10, 0f), 1f);

			Debug.Log("Wicket missed");

			ballList[attemptNumber].SetActive(false);

			StartCoroutine("BowlNextBall");
		}
	}

	public void BallHit()
	{
		if (attemptNumber == 2)
		{
			wicketHitSound.Play();

			hitText.SetActive(true);
			iTween.PunchScale(hitText, new Vector3(2f, 2f, 0f), 1f);

			Debug.Log("Ball hit, that was the final attempt");

			ballList[attemptNumber].SetActive(false);

			// Score starts at 1 in OnEnable, so three wicket hits end at 4.
			scoreNumber = scoreNumber + 1;

			StartCoroutine("EndGame");
		}
		else
		{
			wicketHitSound.Play();

			hitText.SetActive(true);
			iTween.PunchScale(hitText, new Vector3(2f, 2f, 0f), 1f);

			Debug.Log("Ball hit");

			ballList[attemptNumber].SetActive(false);

			scoreNumber = scoreNumber + 1;

			StartCoroutine("BowlNextBall");
		}
	}

	IEnumerator BowlNextBall()
	{
		yield return new WaitForSeconds(1f);

		hitText.SetActive(false);
		missText.SetActive(false);

		// Resets the hidden ball to where BowlBallTutorial recorded it on enable, so a later
		// activation starts and records from the same spot.
		ballList[attemptNumber].transform.position = ballList[attemptNumber].GetComponent<BowlBallTutorial>().originalPos;

		attemptNumber = attemptNumber + 1;

		bowlButton.interactable = true;

		ballList[attemptNumber].SetActive(true);
	}

	IEnumerator EndGame()
	{
		yield return new WaitForSeconds(1f);

		hitText.SetActive(false);
		missText.SetActive(false);

		ballList[attemptNumber].transform.position = ballList[attemptNumber].GetComponent<BowlBallTutorial>().originalPos;

		attemptNumber = attemptNumber + 1;

		// OnEnable does not set the button, so re-enabling it here leaves it usable when the
		// tutorial is shown again.
		bowlButton.interactable = true;

		tutorialFinished.SetActive(true);

		gameObject.SetActive(false);
		bowlingTutorialGameplay.SetActive(false);
	}
}
