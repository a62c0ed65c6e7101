/*
 * Runs a three-ball batting tutorial: enabling it shows a get-ready prompt, then after one second
 * activates the first ball, whose FireBallTutorial reports back through BallHit or BallMissed.
 * Each report shows feedback and starts BowlNextBall, or EndGame once attemptNumber is 2, so
 * ballList needs at least three balls. attemptNumber is the shared index into ballList for every
 * step, and EndGame hands over to the bowling intro and hides this tutorial.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using TouchControlsKit;

public class BattingTutorial : MonoBehaviour
{
	public GameObject battingTutorialGameplay;

	public GameObject bowlingTutorialIntro;

	public RotateBat rotateBat;

	public GameObject[] ballList;

	public AudioSource wicketHitSound;

	public GameObject getReadyText;
	public GameObject hitText;
	public GameObject missText;

	public int scoreNumber;
	public int attemptNumber;

	void OnEnable()
	{
		getReadyText.SetActive(true);

		// Score starts at 1, so three hits end at 4.
		scoreNumber = 1;
		attemptNumber = 0;
		// Swinging stays blocked until BeginEvents has waited a second and released the first
		// ball.
		rotateBat.swingButton.interactable = false;

		StartCoroutine("BeginEvents");
	}

	public IEnumerator BeginEvents()
	{
		yield return new WaitForSeconds(1f);

		getReadyText.SetActive(false);
		rotateBat.swingButton.interactable = true;

		ballList[attemptNumber].SetActive(true);
	}

	public void BallMissed()
	{
		if (attemptNumber == 2)
		{
			wicketHitSound.Play();

			missText.SetActive(true);
			iTween.ShakePosition(missText, new Vector3(10, 10, 0f), 1f);

			StartCoroutine("EndGame");
		}
		else
		{
			wicketHitSound.Play();

			missText.SetActive(true);
			iTween.ShakePosition(missText, new Vector3(10, 10, 0f), 1f);

			StartCoroutine("BowlNextBall");
		}
	}

	public void BallHit()
	{
		if (attemptNumber == 2)
		{
			hitText.SetActive(true);
			iTween.PunchScale(hitText, new Vector3(2f, 2f, 0f), 1f);

			scoreNumber = scoreNumber + 1;

			StartCoroutine("EndGame");
		}
		else
		{
			hitText.SetActive(true);
			iTween.PunchScale(hitText, new Vector3(2f, 2f, 0f), 1f);

			scoreNumber = scoreNumber + 1;

			StartCoroutine("BowlNextBall");
		}
	}


	IEnumerator BowlNextBall()
	{
		yield return new WaitForSeconds(1f);

		hitText.SetActive(false);
		missText.SetActive(false);

		// The ball goes back to the position FireBallTutorial recorded on enable, so when a later
		// run reactivates it, it records and starts from the same spot.
		ballList[attemptNumber].SetActive(false);

		ballList[attemptNumber].transform.position = ballList[attemptNumber].GetComponent<FireBallTutorial>().originalPos;

		attemptNumber = attemptNumber + 1;

		rotateBat.swingButton.interactable = true;

		ballList[attemptNumber].SetActive(true);
	}

	IEnumerator EndGame()
	{
		Debug.Log("That was the final attempt");

		yield return new WaitForSeconds(1f);

		hitText.SetActive(false);
		missText.SetActive(false);

		ballList[attemptNumber].SetActive(false);

		ballList[attemptNumber].transform.position = ballList[attemptNumber].GetComponent<FireBallTutorial>().originalPos;

		attemptNumber = attemptNumber + 1;

		rotateBat.swingButton.interactable = true;

		bowlingTutorialIntro.SetActive(true);

		gameObject.SetActive(false);
		battingTutorialGameplay.SetActive(false);
	}
}
