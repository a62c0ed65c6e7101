/*
 * Runs the player's batting phase against three fireballs. OnEnable resets the counters, places
 * the fielders, locks the swing button and starts BeginEvents, which activates ballList[0] after
 * one second; activating a FireBall launches it. The FireBall reports back through BallHit,
 * HitFielder or BallMissed. Each of these starts BowlNextBall, which advances attemptNumber after
 * one second and launches the next ball, or starts EndGame when attemptNumber is 2. EndGame hands
 * scoreNumber to MatchController.PlayerBatsmanScores and then tells MatchViewer to show the scores
 * and end the phase.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;

/// <summary>
/// ballList needs at least three fireballs, each with a FireBall component, because attemptNumber
/// runs from 0 to 2 and 2 is always treated as the last ball. Coroutines are started by name on
/// this component, so they keep running after the struck fireball has deactivated itself.
/// scoreNumber begins at 1 and only BallHit adds to it, so it ends between 1 and 4; fielder catches
/// and wicket hits add nothing.
/// </summary>
public class BattingEvent : MonoBehaviour {
	// Assign the MatchController Script in the Inspector Panel
	public MatchController matchController;

	// Assign the MatchViewer Script in the Inspector Panel
	public MatchViewer matchViewer;

	// Assign the PositionFielder Script in the Inspector Panel
	public PositionFielder positionFielder;

	// Assign the RotateBat Script in the Inspector Panel
	public RotateBat rotateBat;

	// Assign the ballList Array with the fireball Prefabs
	public GameObject[] ballList;

	// Assign the FX Sounds in the Inspector Panel for wicket hit and fielder hit
	public AudioSource wicketHitSound;

	// Assign the Crowd in the Inspector Panel for wicket hit and fielder hit
	public AudioSource crowdSound;

	// Assign the GetReady Graphic in the Inspector Panel
	public GameObject getReadyText;

	// Assign the Signal Text Graphics in the Inspector Panel
	public GameObject hitText;
	/// <summary>
	/// missText appears with wicketHitSound when a fireball reaches the wicket, and fielderText
	/// appears with crowdSound when a fielder stops it.
	/// </summary>
	public GameObject missText;
	public GameObject fielderText;
	public GameObject fielderImage;

	// Holds the current score of the Player Batsman
	public int scoreNumber;

	// Holds the current Ball number (between 0 and 2 loaded into ballList Array)
	public int attemptNumber;

	// Attempt to hit the fireballs
	void OnEnable(){
		// Reset the Score Number to start from One
		scoreNumber = 1;

		// Reset the Attempt Number to start form Zero
		attemptNumber = 0;

		// Calls the PlaceFielder Script to position the Fielders
		positionFielder.PlaceFielders();

		// Makes sure the player cannot press the swing button until the BeginEvents function allows it
		rotateBat.swingButton.interactable = false;

		// Calls the BeginEvents Enumerator to begin
		StartCoroutine("BeginEvents");
	}

	// Sets the first event from the start
	public IEnumerator BeginEvents(){
		// Sets the Text Object to display with the message "Get Ready!"
		getReadyText.SetActive(true);

		// Pause for 1 seconds
		yield return new WaitForSeconds(1f);

		// Hides the Text Object
		getReadyText.SetActive(false);

		// Allows the player to Swing the bat
		rotateBat.swingButton.interactable = true;

		// Bowl the Fireball at the batsman
		ballList[attemptNumber].SetActive(true);
	}
		
	// This function is called when the ball hits the wicket
	public void BallMissed (){
		// If its attempt number 3, we move to the EndGame function
		if(attemptNumber == 2){
			// Swap the Sound Effect
			wicketHitSound.Play();

			// Set the text display on
			missText.SetActive(true);

			// Shake the Graphic
			iTween.ShakePosition(missText, new Vector3(10,10,0), 1.0f);

			// End the game
			StartCoroutine("EndGame");
		}else{
			// Swap the Sound Effect
			wicketHitSound.Play();

			// Set the text display on
			missText.SetActive(true);

			// Shake the Graphic
			iTween.ShakePosition(missText, new Vector3(10,10,0), 1.0f);

			// Deactivate the Fireball that has missed
			ballList[attemptNumber].SetActive(false);

			// Reset the Fireball position to the start position
			ballList[attemptNumber].transform.position = ballList[attemptNumber].GetComponent<FireBall>().originalPos;

			// Send out the next Fireball
			StartCoroutine("BowlNextBall");
		}
	}

	// This function is called when the ball hits the Fielder
	public void HitFielder (){
		// If its attempt number 3, we move to the EndGame function
		if(attemptNumber == 2){
			// Swap the Sound Effect
			crowdSound.Play();

			// Set the text display on
			fielderText.SetActive(true);

			// Shake the Graphic
			iTween.ShakePosition(fielderText, new Vector3(10,10,0), 1.0f);


			// End the game
			StartCoroutine("EndGame");
		}else{
			// Swap the Sound Effect
			crowdSound.Play();

			// Set the text display on
			fielderText.SetActive(true);

			// Shake the Graphic
			iTween.ShakePosition(fielderText, new Vector3(10,10,0), 1.0f);

			// Deactivate the Fireball that has hit the fielder
			ballList[attemptNumber].SetActive(false);

			// Reset the Fireball position to the start position
			ballList[attemptNumber].transform.position = ballList[attemptNumber].GetComponent<FireBall>().originalPos;

			// Send out the next Fireball
			StartCoroutine("BowlNextBall");
		}
	}

	// This function is called when the batsman hits the fireball
	public void BallHit (){
		// If the ball was hit and it was the last Fireball
		if(attemptNumber == 2){ // As its an Array, 2 is the third Fireball and the last one
			// Set the text display on
			hitText.SetActive(true);

			// Animate the text martial to make it look a bit more fun
			iTween.PunchScale(hitText, new Vector3(2,2,0), 1.0f);

			// Increase the score by 1
			scoreNumber ++;

			// Calls the function handling the result for the game results
			StartCoroutine("EndGame");
		}else{ // If the ball was hit and it wasn't the last Fireball
			// Set the text display on
			hitText.SetActive(true);

			// Animate the text martial to make it look a bit more fun
			iTween.PunchScale(hitText, new Vector3(2,2,0), 1.0f);

			// Increase the score by 1
			scoreNumber ++;

			// Deactivate the Fireball that was just hit
			ballList[attemptNumber].SetActive(false);

			// Reset the Fireball position to the start position
			ballList[attemptNumber].transform.position = ballList[attemptNumber].GetComponent<FireBall>().originalPos;

			// Send out the next Fireball
			StartCoroutine("BowlNextBall");
		}
	}

	// Sends next ball after 1 second
	IEnumerator BowlNextBall(){
		// Pause for 1 second
		yield return new WaitForSeconds(1f);

		// Prepare to attempt the next Fireball
		attemptNumber ++;

		// Hide all the text displays
		hitText.SetActive(false);
		// The one-second wait matches the 1.0 second shake or punch tween on the text, so the text
		// is hidden only after that animation has run.
		missText.SetActive(false);
		// attemptNumber has already been advanced, so the fielders placed and the ball activated
		// below belong to the next ball; for example, after ball 0 these lines launch ballList[1].
		fielderText.SetActive(false);

		// Allow the player to swing bat
		rotateBat.swingButton.interactable = true;

		// Calls the PlaceFielder Script to position the Fielders
		positionFielder.PlaceFielders();

		// Bowl the Fireball at the batsman
		ballList[attemptNumber].SetActive(true);
	}

	// This is the function that checks for the game result and ends the run and resets
	IEnumerator EndGame(){
		// Debug Text To Display in the Console after the last attempt
		Debug.Log("That was the final attempt");

		// Pause for 1 second
		yield return new WaitForSeconds(1f);

		// Hide all the text displays
		hitText.SetActive(false);
		// EndGame starts only from attemptNumber 2. It deactivates and resets the last ball itself
		// because the final branches of BallHit, HitFielder and BallMissed skip that step, and it
		// leaves attemptNumber at 3.
		missText.SetActive(false);
		// The scores are computed in MatchController first, and only then is MatchViewer asked to
		// show them and close the batting phase.
		fielderText.SetActive(false);

		// Deactivate the last Fireball
		ballList[attemptNumber].SetActive(false);

		// Reset the Fireball position to the start position
		ballList[attemptNumber].transform.position = ballList[attemptNumber].GetComponent<FireBall>().originalPos;

		// increase the Attempt Number
		attemptNumber ++;

		// Reset the swing button
		rotateBat.swingButton.interactable = true;

		// Call the PlayerBatsmanScores function from the Match Controller Script
		matchController.PlayerBatsmanScores();

		// Call the StartShowPlayerScores function from the Match Viewer Script
		matchViewer.StartShowPlayerScores();

		// Call the EndBattingPhase function from the Match Viewer Script
		matchViewer.EndBattingPhase();
	}
}
