/*
 * Turns player ratings and the results of the two phases into batsman scores and a match result.
 * OnEnable starts GetPlayers, which waits a frame, copies each side's batting abilities into the
 * rating arrays and asks MatchViewer to set up the names; it also logs a level start. After
 * batting, PlayerBatsmanScores builds the player's total. After bowling, ComputerBatsmanScores
 * scores the computer's batsmen, stops once they pass the player and calls MatchResult, which sets
 * exactly one result flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class MatchController : MonoBehaviour{
	public MatchViewer matchViewer;
	public BattingEvent battingEvent;
	public BowlingEvent bowlingEvent;
	public TeamList teamList;
	public GameObject playerBatsmanList;
	public GameObject computerBatsmanList;
	/// <summary>
	/// The rating arrays' lengths set how many batsmen are read, and entry id comes from the source
	/// list's entry id, so each array must be no longer than its source.
	/// </summary>
	public int[] playerBatsmanRating;
	public int[] computerBatsmanRating;
	/// <summary>
	/// The score arrays are indexed with the same id as the rating arrays in the score loops, so
	/// each must be no longer than its matching rating array.
	/// </summary>
	public int[] playerBatsmanScore;
	public int[] computerBatsmanScore;
	/// <summary>
	/// computerTeamRunningScore is the uncapped sum built in ComputerBatsmanScores and can end
	/// above computerTeamTotalScore, which holds the capped total.
	/// </summary>
	public int playerTeamRunningScore;
	public int computerTeamRunningScore;
	/// <summary>
	/// playerTeamTotalScore must be final before ComputerBatsmanScores runs, because the computer's
	/// innings is cut off against it.
	/// </summary>
	public int playerTeamTotalScore;
	public int computerTeamTotalScore;
	/// <summary>
	/// After MatchResult only one of these is true; ResetScores clears all three.
	/// </summary>
	public bool matchWon = false;
	public bool matchDrawn = false;
	public bool matchLost = false;

	// Assigns the variables that work out what the prospective team batting ability set was like
	void OnEnable(){
		// Makes sure the player batsman list values are ready for use and the computer ones too
		StartCoroutine("GetPlayers");

		// The level number sent to Analytics is 51 minus the opponent's teamUINumber, so
		// teamUINumber 1 gives 50; MatchResult reports completion or failure with the same number.
		AnalyticsEvent.LevelStart(51 - computerBatsmanList.GetComponent<ImportTeamData>().teamUINumber);
	}

	// Gets the variable values from the game object lists ready for use in this function
	IEnumerator GetPlayers(){
		// Sets the function in motion after the frame has ended making sure any other objects have been initiated before continuing
		yield return new WaitForEndOfFrame();

		// Goes through each object to determine the Player Batsman batting ability for use in this code
		for(int id = 0; id < playerBatsmanRating.Length; id ++){
			// The ability values are copied into the array, so a later change to a batsman's stats
			// is not seen until GetPlayers runs again.
			playerBatsmanRating[id] = playerBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[id].GetComponent<PlayerStats>().playerBattingAbility;
		}

		// Goes through each object to determine the Computer Batsman batting ability for use in this code
		for(int id = 0; id < computerBatsmanRating.Length; id ++){
			computerBatsmanRating[id] = computerBatsmanList.GetComponent<ImportTeamData>().playerBattingAbility[id];
		}
			
		// Calls the Match Viewer Script and sets up the player names
		matchViewer.GetNames();
	}

	// Reset the score variables for a new match
	public void ResetScores(){
		// Set all values to zero
		for(int id = 0; id < playerBatsmanScore.Length; id ++){
			playerBatsmanScore[id] = 0;
		}
		for(int id = 0; id < computerBatsmanScore.Length; id ++){
			computerBatsmanScore[id] = 0;
		}

		// The running and total scores must be zeroed as well, because the score methods add onto
		// them with += rather than assigning them.
		playerTeamRunningScore = 0;
		computerTeamRunningScore = 0;
		playerTeamTotalScore = 0;
		computerTeamTotalScore = 0;

		// Set the win/lose/draw book-ended results to false again
		matchWon = false;
		matchDrawn = false;
		matchLost = false;
	}
		
	// Calculates the total score of the player batsmen after the batting event finishes
	public void PlayerBatsmanScores(){
		// Debug text
		Debug.Log("Scores started");

		// Loops through each player batsman and generates a score relative to their rating given in Abilities and the score number from the Batting Event script
		for (int id = 0; id < playerBatsmanScore.Length; id ++) {
			// With ints, Random.Range excludes the maximum unless both bounds are equal, and
			// rating/4 is integer division. For example, rating 40 with two hits (scoreNumber 3)
			// gives 10*2 up to 10*3, a score from 20 to 29. With no hits, scoreNumber is 1 and the
			// range is 0 to 9, and a rating under 4 always scores 0.
			playerBatsmanScore[id] = Random.Range((playerBatsmanRating[id] / 4) * (battingEvent.scoreNumber - 1), playerBatsmanRating [id] / 4 * battingEvent.scoreNumber);

			// Logs the score being added onto the running total as a sanity check
			Debug.Log ("Added " + playerBatsmanScore [id] + " to total score of " + playerTeamTotalScore);

			// Adds up the score and saves it to the running total
			playerTeamTotalScore += playerBatsmanScore[id];
		}
	}

	// Calculates the total score of the computer batsmen after the bowling event finishes
	public void ComputerBatsmanScores(){
		// Holds the batting score number
		int battingScoreNumber = battingEvent.scoreNumber;

		// Holds the bowling score number
		int bowlingScoreNumber = bowlingEvent.scoreNumber;

		// Applies a modifier depending on how many wickets were hit in the bowling event
		int scoreModifier = 0;

		// The fewer wickets the bowler has hit, the bigger the boost given to the computer
		if(bowlingScoreNumber == 0){
			// The modifier only moves the bottom of each computer batsman's range, which runs from
			// (rating + modifier)/4 times (battingScoreNumber - 1) up to rating/4 times
			// battingScoreNumber and is clamped to 0..200. For example, rating 40 with three
			// wickets (-10) and player scoreNumber 3 gives 7*2 = 14 up to 30, a score from 14 to
			// 29.
			scoreModifier = 20;

			Debug.Log("Modifier of +20 applied");
		}else if(bowlingScoreNumber == 1){
			scoreModifier = 5;

			Debug.Log("Modifier of +5 applied");
		}else if(bowlingScoreNumber == 2){
			scoreModifier = -5;

			Debug.Log("Modifier of -5 applied");
		}else if(bowlingScoreNumber == 3){
			scoreModifier = -10;

			Debug.Log("Modifier of -10 applied");
		}else{
			// If everything goes wrong, debug text
			Debug.Log("No valid Bowling Score");
		}

		// Loops through each computer batsman and generates a score relative to their rating given in the Abilities list adding the modifier relative to the bowlers ability
		for (int id = 0; id < computerBatsmanScore.Length; id ++) {
			// Generates the score
			computerBatsmanScore [id] = Mathf.Clamp (Random.Range (((computerBatsmanRating [id] + scoreModifier) / 4) * (battingScoreNumber - 1), (computerBatsmanRating [id] / 4) * battingScoreNumber), 
				0, 200);

			// Adds up each score to the running total of score
			computerTeamRunningScore += computerBatsmanScore [id];

			// If the computer has beaten the player already, cut the run total to one more than the player score
			if (computerTeamRunningScore > playerTeamTotalScore) {
				// Create a new variable to manage the amount over the player scored by the computer
				int runsOverPlayer = computerTeamRunningScore - playerTeamTotalScore;

				// Sets the current batsman to the most recent score minus the amount over to spare
				computerBatsmanScore [id] -= runsOverPlayer - 1;

				// Sets a teams total score to the total amount minus what is not needed in the last hit as the result is already decided
				computerTeamTotalScore = computerTeamRunningScore - (runsOverPlayer - 1);

				// Call the match won, lost or draw
				MatchResult();

				// Debug text
				Debug.Log("Called MatchResult due to CPU getting ahead");

				// Break the loop because it's unnecessary, skipping the else check
				break;
			}
			// Catch in case we have reached the end of the list and therefore its time to set the total
			else if (id == computerBatsmanScore.Length - 1) {
				// Sets the total team score finishing score
				computerTeamTotalScore = computerTeamRunningScore;

				// Call the match won, lost or draw
				MatchResult ();

				// Debug text
				Debug.Log ("Called MatchResult due to CPU finishing batting");
			}
		}
	}

	/// <summary>
	/// ComputerBatsmanScores calls this in one of two ways. If the running total first passes
	/// playerTeamTotalScore, the current batsman is cut so the total lands exactly one run ahead
	/// and the loop stops; for example, with a player total of 50 and a running total of 58 after a
	/// score of 12, that batsman drops to 5 and the total to 51. Otherwise it is called after the
	/// last batsman with the full total, so a win or a draw can only come from that path.
	/// </summary>
	public void MatchResult(){
		// If the player scored more than the computer
		if (playerTeamTotalScore > computerTeamTotalScore) {
			// Match result handling
			matchWon = true;

			// Record team has been beaten so they can no longer be chosen
			computerBatsmanList.GetComponent<TeamBatsmanList> ().teamBeaten = true;

			// Debug text
			Debug.Log ("Match has been won");

			matchDrawn = false;
			matchLost = false;

			// Only a win marks the opponent's TeamBatsmanList.teamBeaten and sends LevelComplete,
			// while a draw or a loss sends LevelFail with the same level number.
			AnalyticsEvent.LevelComplete(51 - computerBatsmanList.GetComponent<ImportTeamData>().teamUINumber);
		} else if (playerTeamTotalScore == computerTeamTotalScore) {
			// Debug text
			Debug.Log ("Match has been drawn");
	
			matchWon = false;
			matchDrawn = true;
			matchLost = false;

			AnalyticsEvent.LevelFail(51 - computerBatsmanList.GetComponent<ImportTeamData>().teamUINumber);
		} else if (playerTeamTotalScore < computerTeamTotalScore) {
			// Debug text
			Debug.Log ("Match has been lost");
	
			matchWon = false;
			matchDrawn = false;
			matchLost = true;

			AnalyticsEvent.LevelFail(51 - computerBatsmanList.GetComponent<ImportTeamData>().teamUINumber);
		} else {
			// If everything goes wrong, debug text
			Debug.Log ("No valid Match Result");
		}
	}
}
