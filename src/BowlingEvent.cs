/*
 * Runs the player's bowling phase of three fireballs at the computer's wicket. OnEnable zeroes the
 * counters, shows the first ball and turns on MoveBallSideways on every ball. ReleaseBall stops
 * the sideways drift, fires the ball straight down at ballSpeed and locks the bowl button.
 * BowlBall then reports BallHit or BallMissed, which deactivate the ball and start BowlNextBall,
 * or EndGame when attemptNumber is 2. EndGame passes the result to
 * MatchController.ComputerBatsmanScores and then to MatchViewer.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;

/// <summary>
/// Unlike BattingEvent, scoreNumber starts at 0 here and counts wickets hit, so it ends between 0
/// and 3; MatchController maps that count to a modifier of +20, +5, -5 or -10 on the computer's
/// scores. ballList needs at least three balls, each with BowlBall, MoveBallSideways and a
/// Rigidbody2D, because attemptNumber 2 is treated as the last ball.
/// </summary>
public class BowlingEvent : MonoBehaviour {
	// Assign the MatchController Script in the Inspector Panel
	public MatchController matchController;

	// Assign the MatchViewer Script in the Inspector Panel
	public MatchViewer matchViewer;
	// Assign the bowling Button in the Inspector Panel because we need to switch it off depending on the scenario
	public Button bowlButton;

	// Assign the ballList Array with the fireball Prefabs
	public GameObject[] ballList;

	// Assign the FX Sounds in the Inspector Panel for wicket hit and fielder hit
	public AudioSource wicketHitSound;

	// Assign the Crowd in the Inspector Panel for wicket hit and fielder hit
	public AudioSource crowdSound;

	// Assign the Signal Text Graphics in the Inspector Panel
	public GameObject hitText;
	/// <summary>
	/// hitText appears with wicketHitSound when the wicket is struck, and missText appears with
	/// crowdSound when the ball passes the wicket.
	/// </summary>
	public GameObject missText;

	// Holds the current score of the Computer Batsman
	public int scoreNumber;

	// Holds the current Ball number (between 0 and 2 loaded into ballList Array)
	public int attemptNumber;

	// Holds the speed of the fireball when bowled at the computer batsman
	public float ballSpeed = 3000f;

	// Attempt to hit the wicket
	void OnEnable(){
		// Reset the Score Number to start form Zero
		scoreNumber = 0;

		// Reset the Attempt Number to start form Zero
		attemptNumber = 0;

		// Turn On the first attempt fireball so it can be bowled
		ballList[attemptNumber].SetActive(true);

		// Switch on the MoveBallSideways Script on all the fireballs so they move from side to side
		for (int id = 0; id < ballList.Length; id ++) {
			// Enabling the script on balls that are still inactive takes effect when each ball is
			// activated. It also undoes ReleaseBall, which turned the script off on every ball
			// bowled in an earlier bowling phase.
			ballList[id].GetComponent<MoveBallSideways>().enabled = true;
		}
	}

	// This function is called when the player presses the bowl button
	public void ReleaseBall(){
		// Stop its sideways travel by disabling the script on the fireball
		ballList[attemptNumber].GetComponent<MoveBallSideways> ().enabled = false;
		// Set the velocity with the chosen ball speed
		ballList[attemptNumber].GetComponent<Rigidbody2D> ().velocity = Vector2.down * ballSpeed;
		// Prevent the player trying to bowl again until this ball has completed
		bowlButton.interactable = false;
	}

	// This function is called when the ball misses the wicket
	public void BallMissed (){
		// If its attempt number 3, we move to the EndGame function
		if(attemptNumber == 2){
			// Swap the Sound Effect
			crowdSound.Play();

			// Set the text display on
			missText.SetActive(true);

			// Shake the Graphic
			iTween.ShakePosition(missText, new Vector3(10,10,0), 1.0f);

			// Debug text
			Debug.Log("Wicket missed, that was the final attempt");

			// Deactivate the Fireball
			ballList[attemptNumber].SetActive(false);

			// End the game
			StartCoroutine("EndGame");
		}else{
			// Swap the Sound Effect
			crowdSound.Play();

			// Set the text display on
			missText.SetActive(true);

			// Shake the Graphic
			iTween.ShakePosition(missText, new Vector3(10,10,0), 1.0f);

			// Debug text
			Debug.Log("Wicket missed");

			// Deactivate the Fireball
			ballList[attemptNumber].SetActive(false);

			// Send the next Fireball
			StartCoroutine("BowlNextBall");
		}
	}

	// This function is called when the ball hits the wicket
	public void BallHit (){
		// If its attempt number 3, we move to the EndGame function
		if(attemptNumber == 2){
			// Swap the Sound Effect
			wicketHitSound.Play();

			// Set the text display on
			hitText.SetActive(true);

			// Punch the Graphic
			iTween.PunchScale(hitText, new Vector3(2,2,0), 1.0f);


			// Debug text
			Debug.Log("Ball hit, that was the final attempt");

			// Deactivate the Fireball that was hit
			ballList[attemptNumber].SetActive(false);

			// Count up the score number
			scoreNumber ++;

			// End the game
			StartCoroutine("EndGame");
		}else{
			// Swap the Sound Effect
			wicketHitSound.Play();

			// Set the text display on
			hitText.SetActive(true);

			// Punch the Graphic
			iTween.PunchScale(hitText, new Vector3(2,2,0), 1.0f);

			// Debug text
			Debug.Log("Ball hit");

			// Deactivate the Fireball that was hit
			ballList[attemptNumber].SetActive(false);

			// Count up the score number
			scoreNumber ++;

			// Send the next Fireball
			StartCoroutine("BowlNextBall");
		}
	}

	// This is the function that sets up the next fireball after 1 second
	IEnumerator BowlNextBall(){
		// Pause for 1 seconds
		yield return new WaitForSeconds(1f);

		// Hide all the text displays
		hitText.SetActive(false);
		// The ball is reset before attemptNumber is increased, so the spent ball is the one moved
		// back; for example, after ball 0, ballList[0] returns to its start and ballList[1]
		// appears.
		missText.SetActive(false);

		// Reset the fireball position to its original start point
		ballList[attemptNumber].transform.position = ballList[attemptNumber].GetComponent<BowlBall>().originalPos;
		
		// Increase the attempt number by one as we are not on the final ball yet
		attemptNumber ++;

		// Reset the bowl button so the player can bowl again
		bowlButton.interactable = true;

		// Bring on the next fireball by setting it to active
		ballList[attemptNumber].SetActive(true);
		// The new ball now drifts sideways until the next ReleaseBall, and the bowl button, locked
		// since the previous release, is usable again.
		yield break;
	}

	// This is the function that checks for the game result and ends the run and resets
	IEnumerator EndGame(){
		// Pause for 1 second
		yield return new WaitForSeconds(1f);

		// Hide all the text displays
		hitText.SetActive(false);
		// EndGame resets the last ball but does not activate another one, and attemptNumber ends
		// at 3.
		missText.SetActive(false);

		// Reset the fireball position to its original start point
		ballList[attemptNumber].transform.position = ballList[attemptNumber].GetComponent<BowlBall>().originalPos;

		// increase the Attempt Number
		attemptNumber ++;

		// Reset the bowl button
		bowlButton.interactable = true;

		// Call the ComputerBatsmanScore function in the Match Controller Script
		matchController.ComputerBatsmanScores();

		// Call the StartShowComputerScores function in the Match Viewer Script
		matchViewer.StartShowComputerScores();

		// Call the EndBowlingPhase function in the Match Viewer Script
		matchViewer.EndBowlingPhase();
		// ComputerBatsmanScores reads both this scoreNumber and BattingEvent's, and caps the
		// computer against playerTeamTotalScore, so the batting phase must already have finished
		// when this phase ends.
		yield break;
	}
}
