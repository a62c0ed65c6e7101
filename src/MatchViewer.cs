/*
 * Drives the match scoreboard for a cricket-style game. It fills both teams' names and face images
 * from team components reached through matchController, then reveals each innings one batsman at a
 * time on timed coroutines. Last, it builds the result panel from the match outcome flags. The
 * reveal steps read per-batsman run arrays from matchController and keep running totals in this
 * component, while the phase methods swap between the scoreboard and the batting or bowling
 * gameplay objects. Enabling the object blanks every score text, so GetNames and the reveals must
 * come after activation, and MatchResultDisplay must come last because it copies the final
 * scoreboard texts.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// Holds scene references and display state only; no match result is computed here, every number
/// shown is read from matchController.
/// </summary>
public class MatchViewer : MonoBehaviour
{
	/// <summary>
	/// Source of every displayed value: both team lists, the per-batsman run arrays, the player's
	/// total the chase is compared against, the win, draw and loss flags, the team list used for
	/// the game-complete check, and ResetScores.
	/// </summary>
	public MatchController matchController;

	// Overall UI ----------

	public GameObject matchMainUI;
	/// <summary>
	/// Batting objects are switched together by BattingPhase and EndBattingPhase, always opposite
	/// to matchMainUI; the bowling pair below behaves the same way through the bowling phase
	/// methods.
	/// </summary>
	public GameObject battingUI;
	public GameObject battingGameplay;
	public GameObject bowlingUI;
	public GameObject bowlingGameplay;

	// Match Result UI -------

	public GameObject matchResultPanel;
	/// <summary>
	/// Tinted by MatchResultDisplay with one RGBA palette for a win and a different one shared by a
	/// draw and a loss.
	/// </summary>
	public Image matchResultHeader;
	public Image matchResultHomeTeamPanel;
	public Image matchResultAwayTeamPanel;
	public Image matchResultBodyTextPanel;
	public Image matchResultFooterTextPanel;
	/// <summary>
	/// Filled by copying the scoreboard texts, so names and totals appear exactly as the reveal
	/// coroutines left them, wicket suffix included.
	/// </summary>
	public Text matchResultHomeTeamNameText;
	public Text matchResultHomeTeamScoreText;
	public Text matchResultAwayTeamNameText;
	public Text matchResultAwayTeamScoreText;
	public Text matchResultBodyText;
	public Text matchResultFooterText;
	/// <summary>
	/// In each result branch exactly one of these three images is activated and the other two are
	/// deactivated.
	/// </summary>
	public GameObject matchResultWonImage;
	public GameObject matchResultLostImage;
	public GameObject matchResultGameCompleteImage;
	/// <summary>
	/// Shown but made non-interactable at the start of ShowComputerScores, and made clickable only
	/// after the chase display has finished, on every exit path.
	/// </summary>
	public GameObject showMatchResultButton;
	public GameObject matchResultRetryButton;
	/// <summary>
	/// A draw or loss shows the small menu and retry buttons; a win shows only the big menu button.
	/// </summary>
	public GameObject matchResultSmallMenuButton;
	public GameObject matchResultBigMenuButton;
	/// <summary>
	/// ResetView activates the first innings button; ShowPlayerScores shows the second innings
	/// button disabled and enables it only after its last reveal step.
	/// </summary>
	public GameObject firstInningsButton;
	public GameObject secondInningsButton;

	// Match Display

	public Sprite[] levelImages;
	/// <summary>
	/// Sprite table indexed by each player's face index; GetNames indexes faceList.faceList
	/// directly, so an index outside its range throws instead of falling back to a default face.
	/// </summary>
	public FaceList faceList;

	/// <summary>
	/// Eleven individually wired rows for the player's side: rows 01 to 11 correspond to
	/// teamBatsmanList[0] to [10] and to playerBatsmanScore[0] to [10].
	/// </summary>
	public Text playerTeamName;
	public Text playerTeamPlayer01NameText;
	public Text playerTeamPlayer02NameText;
	public Text playerTeamPlayer03NameText;
	public Text playerTeamPlayer04NameText;
	public Text playerTeamPlayer05NameText;
	public Text playerTeamPlayer06NameText;
	public Text playerTeamPlayer07NameText;
	public Text playerTeamPlayer08NameText;
	public Text playerTeamPlayer09NameText;
	public Text playerTeamPlayer10NameText;
	public Text playerTeamPlayer11NameText;
	public Text playerTeamPlayer01ScoreText;
	public Text playerTeamPlayer02ScoreText;
	public Text playerTeamPlayer03ScoreText;
	public Text playerTeamPlayer04ScoreText;
	public Text playerTeamPlayer05ScoreText;
	public Text playerTeamPlayer06ScoreText;
	public Text playerTeamPlayer07ScoreText;
	public Text playerTeamPlayer08ScoreText;
	public Text playerTeamPlayer09ScoreText;
	public Text playerTeamPlayer10ScoreText;
	public Text playerTeamPlayer11ScoreText;
	public Text playerTeamTotalScoreText;
	public Image playerTeamPlayer01FaceImage;
	public Image playerTeamPlayer02FaceImage;
	public Image playerTeamPlayer03FaceImage;
	public Image playerTeamPlayer04FaceImage;
	public Image playerTeamPlayer05FaceImage;
	public Image playerTeamPlayer06FaceImage;
	public Image playerTeamPlayer07FaceImage;
	public Image playerTeamPlayer08FaceImage;
	public Image playerTeamPlayer09FaceImage;
	public Image playerTeamPlayer10FaceImage;
	public Image playerTeamPlayer11FaceImage;
	public Image[] playerTeamAbilityImages;

	/// <summary>
	/// Array-wired rows for the computer side; GetNames fills as many as ImportTeamData lists, but
	/// ShowComputerScores addresses indices 0 to 10 directly, so each array needs at least eleven
	/// elements.
	/// </summary>
	public Text computerTeamName;
	public Text[] computerTeamPlayerNameText;
	public Text[] computerTeamPlayerScoreText;
	public Image[] computerTeamPlayerFaceImage;
	public Text computerTeamTotalScoreText;

	/// <summary>
	/// Sum of runs revealed so far in the player's innings; the first reveal step assigns rather
	/// than adds, so a value left over from an earlier run is overwritten.
	/// </summary>
	public int playerTeamRunningScore;
	/// <summary>
	/// Compared after every reveal step against matchController.playerTeamTotalScore, not against
	/// playerTeamRunningScore.
	/// </summary>
	public int computerTeamRunningScore;

	/// <summary>
	/// Seconds between reveal steps; at 0.7 the player's innings has ten waits, 7 seconds in total,
	/// and every chase ending waits twice this, 1.4 seconds.
	/// </summary>
	public float displayTimer = 0.7f;

	/// <summary>
	/// Unity calls this each time the object becomes active, so re-enabling the scoreboard after
	/// MatchResultDisplay hid it blanks all scores; names, faces and text colours keep their
	/// previous values.
	/// </summary>
	private void	OnEnable ()
	{
		ResetView ();
	}

	/// <summary>
	/// Fills names and face sprites for both sides. The player side comes from TeamBatsmanList with
	/// fixed indices 0 to 10, so its teamBatsmanList needs at least eleven entries, each carrying
	/// PlayerStats.
	/// </summary>
	public void GetNames ()
	{
		playerTeamName.text = matchController.playerBatsmanList.GetComponent<TeamBatsmanList>().teamName;
		
		playerTeamPlayer01NameText.text = matchController.playerBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[0].GetComponent<PlayerStats>().playerName;
		playerTeamPlayer02NameText.text = matchController.playerBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[1].GetComponent<PlayerStats>().playerName;
		playerTeamPlayer03NameText.text = matchController.playerBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[2].GetComponent<PlayerStats>().playerName;
		playerTeamPlayer04NameText.text = matchController.playerBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[3].GetComponent<PlayerStats>().playerName;
		playerTeamPlayer05NameText.text = matchController.playerBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[4].GetComponent<PlayerStats>().playerName;
		playerTeamPlayer06NameText.text = matchController.playerBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[5].GetComponent<PlayerStats>().playerName;
		playerTeamPlayer07NameText.text = matchController.playerBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[6].GetComponent<PlayerStats>().playerName;
		playerTeamPlayer08NameText.text = matchController.playerBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[7].GetComponent<PlayerStats>().playerName;
		playerTeamPlayer09NameText.text = matchController.playerBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[8].GetComponent<PlayerStats>().playerName;
		playerTeamPlayer10NameText.text = matchController.playerBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[9].GetComponent<PlayerStats>().playerName;
		playerTeamPlayer11NameText.text = matchController.playerBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[10].GetComponent<PlayerStats>().playerName;

		// Each face is looked up in faceList by the player's faceListIndex, so faceList.faceList
		// must be long enough for the largest index in use.
		playerTeamPlayer01FaceImage.sprite = faceList.faceList[matchController.playerBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[0].GetComponent<PlayerStats>().faceListIndex];
		playerTeamPlayer02FaceImage.sprite = faceList.faceList[matchController.playerBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[1].GetComponent<PlayerStats>().faceListIndex];
		playerTeamPlayer03FaceImage.sprite = faceList.faceList[matchController.playerBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[2].GetComponent<PlayerStats>().faceListIndex];
		playerTeamPlayer04FaceImage.sprite = faceList.faceList[matchController.playerBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[3].GetComponent<PlayerStats>().faceListIndex];
		playerTeamPlayer05FaceImage.sprite = faceList.faceList[matchController.playerBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[4].GetComponent<PlayerStats>().faceListIndex];
		playerTeamPlayer06FaceImage.sprite = faceList.faceList[matchController.playerBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[5].GetComponent<PlayerStats>().faceListIndex];
		playerTeamPlayer07FaceImage.sprite = faceList.faceList[matchController.playerBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[6].GetComponent<PlayerStats>().faceListIndex];
		playerTeamPlayer08FaceImage.sprite = faceList.faceList[matchController.playerBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[7].GetComponent<PlayerStats>().faceListIndex];
		playerTeamPlayer09FaceImage.sprite = faceList.faceList[matchController.playerBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[8].GetComponent<PlayerStats>().faceListIndex];
		playerTeamPlayer10FaceImage.sprite = faceList.faceList[matchController.playerBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[9].GetComponent<PlayerStats>().faceListIndex];
		playerTeamPlayer11FaceImage.sprite = faceList.faceList[matchController.playerBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[10].GetComponent<PlayerStats>().faceListIndex];

		// The computer side is read from an ImportTeamData component rather than a
		// TeamBatsmanList, with names and faces held in parallel arrays.
		computerTeamName.text = matchController.computerBatsmanList.GetComponent<ImportTeamData>().teamName;

		// The loop bound is playerName.Length; playerFace and both UI arrays are indexed with the
		// same i, so each must be at least as long as playerName.
		for (int i = 0; i < matchController.computerBatsmanList.GetComponent<ImportTeamData>().playerName.Length; i++)
		{
			computerTeamPlayerNameText[i].text = matchController.computerBatsmanList.GetComponent<ImportTeamData>().playerName[i];
			computerTeamPlayerFaceImage[i].sprite = faceList.faceList[matchController.computerBatsmanList.GetComponent<ImportTeamData>().playerFace[i]];
		}
	}

	/// <summary>
	/// Blanks every score and total text with a single space and shows the first innings button;
	/// running totals and text colours are left alone because the coroutines set those as they run.
	/// </summary>
	public void ResetView()
	{
		firstInningsButton.SetActive(true);

		// PLAYER TEAM PLAYERS SCORES
		
		playerTeamPlayer01ScoreText.text = " ";
		playerTeamPlayer02ScoreText.text = " ";
		playerTeamPlayer03ScoreText.text = " ";
		playerTeamPlayer04ScoreText.text = " ";
		playerTeamPlayer05ScoreText.text = " ";
		playerTeamPlayer06ScoreText.text = " ";
		playerTeamPlayer07ScoreText.text = " ";
		playerTeamPlayer08ScoreText.text = " ";
		playerTeamPlayer09ScoreText.text = " ";
		playerTeamPlayer10ScoreText.text = " ";
		playerTeamPlayer11ScoreText.text = " ";

		playerTeamTotalScoreText.text = " ";

		// COMPUTER TEAM PLAYERS SCORES

		for (int i = 0; i < computerTeamPlayerScoreText.Length; i++)
		{
			// The computer rows are cleared by looping over the whole array, so rows beyond the
			// eleven a reveal touches are blanked too.
			computerTeamPlayerScoreText[i].text = " ";
		}

		computerTeamTotalScoreText.text = " ";
	}

	/// <summary>
	/// Brings the scoreboard back, then starts the reveal. The coroutine is started by its string
	/// name, so renaming ShowPlayerScores breaks the lookup at run time rather than at compile
	/// time.
	/// </summary>
	public void StartShowPlayerScores()
	{
		matchMainUI.SetActive (true);
		StartCoroutine ("ShowPlayerScores");
	}

	/// <summary>
	/// Unlike StartShowPlayerScores, this leaves matchMainUI as it is, and it also starts its
	/// coroutine by name.
	/// </summary>
	public void StartShowComputerScores()
	{
		StartCoroutine ("ShowComputerScores");
	}

	/// <summary>
	/// Replays the player's innings as a fall of wickets. Both openers start white with "0*"; at
	/// each later step the batsman just out turns black and shows his runs, the next batsman enters
	/// white as "0*", and the total becomes "runs - wickets". Batsmen are dismissed in list order,
	/// one per step.
	/// </summary>
	IEnumerator ShowPlayerScores()
	{
		// The second innings button is visible but disabled until the whole innings has been
		// shown.
		secondInningsButton.GetComponent<Button>().interactable = false;
		secondInningsButton.SetActive (true);

		playerTeamPlayer01NameText.color = Color.white;
		playerTeamPlayer01ScoreText.color = Color.white;
		playerTeamPlayer02NameText.color = Color.white;
		playerTeamPlayer02ScoreText.color = Color.white;

		playerTeamPlayer01ScoreText.text = "0*";
		playerTeamPlayer02ScoreText.text = "0*";
		playerTeamTotalScoreText.text = "0 - 0";

		yield return new WaitForSeconds(displayTimer);

		playerTeamPlayer01NameText.color = Color.black;
		playerTeamPlayer01ScoreText.color = Color.black;
		playerTeamPlayer03NameText.color = Color.white;
		playerTeamPlayer03ScoreText.color = Color.white;

		// With playerBatsmanScore starting 12, 5, the total reads "12 - 1" after this step and "17
		// - 2" after the next.
		playerTeamPlayer01ScoreText.text = matchController.playerBatsmanScore[0].ToString ();
		playerTeamPlayer03ScoreText.text = "0*";
		// Assigned, not added, which restarts the tally each time this coroutine runs.
		playerTeamRunningScore = matchController.playerBatsmanScore[0];
		playerTeamTotalScoreText.text = playerTeamRunningScore.ToString () + " - 1";

		yield return new WaitForSeconds(displayTimer);

		playerTeamPlayer02NameText.color = Color.black;
		playerTeamPlayer02ScoreText.color = Color.black;
		playerTeamPlayer04NameText.color = Color.white;
		playerTeamPlayer04ScoreText.color = Color.white;

		playerTeamPlayer02ScoreText.text = matchController.playerBatsmanScore[1].ToString ();
		playerTeamPlayer04ScoreText.text = "0*";
		playerTeamRunningScore += matchController.playerBatsmanScore[1];
		playerTeamTotalScoreText.text = playerTeamRunningScore.ToString () + " - 2";

		yield return new WaitForSeconds(displayTimer);

		playerTeamPlayer03NameText.color = Color.black;
		playerTeamPlayer03ScoreText.color = Color.black;
		playerTeamPlayer05NameText.color = Color.white;
		playerTeamPlayer05ScoreText.color = Color.white;

		playerTeamPlayer03ScoreText.text = matchController.playerBatsmanScore[2].ToString ();
		playerTeamPlayer05ScoreText.text = "0*";
		playerTeamRunningScore += matchController.playerBatsmanScore[2];
		playerTeamTotalScoreText.text = playerTeamRunningScore.ToString () + " - 3";

		yield return new WaitForSeconds(displayTimer);

		playerTeamPlayer04NameText.color = Color.black;
		playerTeamPlayer04ScoreText.color = Color.black;
		playerTeamPlayer06NameText.color = Color.white;
		playerTeamPlayer06ScoreText.color = Color.white;

		playerTeamPlayer04ScoreText.text = matchController.playerBatsmanScore[3].ToString ();
		playerTeamPlayer06ScoreText.text = "0*";
		playerTeamRunningScore += matchController.playerBatsmanScore[3];
		playerTeamTotalScoreText.text = playerTeamRunningScore.ToString () + " - 4";

		yield return new WaitForSeconds(displayTimer);

		playerTeamPlayer05NameText.color = Color.black;
		playerTeamPlayer05ScoreText.color = Color.black;
		playerTeamPlayer07NameText.color = Color.white;
		playerTeamPlayer07ScoreText.color = Color.white;

		playerTeamPlayer05ScoreText.text = matchController.playerBatsmanScore[4].ToString ();
		playerTeamPlayer07ScoreText.text = "0*";
		playerTeamRunningScore += matchController.playerBatsmanScore[4];
		playerTeamTotalScoreText.text = playerTeamRunningScore.ToString () + " - 5";

		yield return new WaitForSeconds(displayTimer);

		playerTeamPlayer06NameText.color = Color.black;
		playerTeamPlayer06ScoreText.color = Color.black;
		playerTeamPlayer08NameText.color = Color.white;
		playerTeamPlayer08ScoreText.color = Color.white;

		playerTeamPlayer06ScoreText.text = matchController.playerBatsmanScore[5].ToString ();
		playerTeamPlayer08ScoreText.text = "0*";
		playerTeamRunningScore += matchController.playerBatsmanScore[5];
		playerTeamTotalScoreText.text = playerTeamRunningScore.ToString () + " - 6";

		yield return new WaitForSeconds(displayTimer);

		playerTeamPlayer07NameText.color = Color.black;
		playerTeamPlayer07ScoreText.color = Color.black;
		playerTeamPlayer09NameText.color = Color.white;
		playerTeamPlayer09ScoreText.color = Color.white;

		playerTeamPlayer07ScoreText.text = matchController.playerBatsmanScore[6].ToString ();
		playerTeamPlayer09ScoreText.text = "0*";
		playerTeamRunningScore += matchController.playerBatsmanScore[6];
		playerTeamTotalScoreText.text = playerTeamRunningScore.ToString () + " - 7";

		yield return new WaitForSeconds(displayTimer);

		playerTeamPlayer08NameText.color = Color.black;
		playerTeamPlayer08ScoreText.color = Color.black;
		playerTeamPlayer10NameText.color = Color.white;
		playerTeamPlayer10ScoreText.color = Color.white;

		playerTeamPlayer08ScoreText.text = matchController.playerBatsmanScore[7].ToString ();
		playerTeamPlayer10ScoreText.text = "0*";
		playerTeamRunningScore += matchController.playerBatsmanScore[7];
		playerTeamTotalScoreText.text = playerTeamRunningScore.ToString () + " - 8";

		yield return new WaitForSeconds(displayTimer);

		playerTeamPlayer09NameText.color = Color.black;
		playerTeamPlayer09ScoreText.color = Color.black;
		playerTeamPlayer11NameText.color = Color.white;
		playerTeamPlayer11ScoreText.color = Color.white;

		playerTeamPlayer09ScoreText.text = matchController.playerBatsmanScore[8].ToString ();
		playerTeamPlayer11ScoreText.text = "0*";
		playerTeamRunningScore += matchController.playerBatsmanScore[8];
		playerTeamTotalScoreText.text = playerTeamRunningScore.ToString () + " - 9";

		yield return new WaitForSeconds(displayTimer);

		// Last step: batsman 10 is out and batsman 11 is not out, so both rows turn black, row 11
		// keeps the "*", and the total is shown without a wicket count.
		playerTeamPlayer10NameText.color = Color.black;
		playerTeamPlayer10ScoreText.color = Color.black;
		playerTeamPlayer11NameText.color = Color.black;
		playerTeamPlayer11ScoreText.color = Color.black;
		
		playerTeamPlayer10ScoreText.text = matchController.playerBatsmanScore [9].ToString ();
		playerTeamPlayer11ScoreText.text = matchController.playerBatsmanScore [10].ToString () + "*";
		playerTeamRunningScore += matchController.playerBatsmanScore[9];
		playerTeamRunningScore += matchController.playerBatsmanScore[10];
		playerTeamTotalScoreText.text = playerTeamRunningScore.ToString ();

		// Only after the last step can the second innings button be pressed.
		secondInningsButton.GetComponent<Button>().interactable = true;
		yield break;
	}

	/// <summary>
	/// Same fall-of-wickets reveal for the computer side, except that after each step it checks
	/// whether the running total has passed matchController.playerTeamTotalScore. A tie does not
	/// stop it. Once the total passes, the chase ends early: the batsman just revealed counts as
	/// not out, the incoming batsman's row is cleared, the wicket count drops by one, all rows
	/// return to black, and the result button is enabled after a doubled pause.
	/// </summary>
	IEnumerator ShowComputerScores()
	{
		showMatchResultButton.GetComponent<Button>().interactable = false;
		showMatchResultButton.SetActive (true);

		computerTeamPlayerNameText[0].color = Color.white;
		computerTeamPlayerScoreText[0].color = Color.white;
		computerTeamPlayerNameText[1].color = Color.white;
		computerTeamPlayerScoreText[1].color = Color.white;

		computerTeamPlayerScoreText[0].text = "0*";
		computerTeamPlayerScoreText[1].text = "0*";
		computerTeamTotalScoreText.text = "0 - 0";

		yield return new WaitForSeconds(displayTimer);

		computerTeamPlayerNameText[0].color = Color.black;
		computerTeamPlayerScoreText[0].color = Color.black;
		computerTeamPlayerNameText[2].color = Color.white;
		computerTeamPlayerScoreText[2].color = Color.white;

		computerTeamPlayerScoreText[0].text = matchController.computerBatsmanScore[0].ToString ();
		computerTeamPlayerScoreText[2].text = "0*";
		computerTeamRunningScore = matchController.computerBatsmanScore[0];
		computerTeamTotalScoreText.text = computerTeamRunningScore.ToString () + " - 1";

		// With playerTeamTotalScore 40 and computer scores 25 then 20, this check fails at 25; the
		// next one passes at 45, showing "20*", blanking the fourth row and reading "45 - 1".
		if (computerTeamRunningScore > matchController.playerTeamTotalScore)
		{
			// Rewrites the step just shown: the first batsman did not get out, so he gets the star
			// and the wicket in " - 1" is taken back.
			computerTeamPlayerScoreText[0].text = matchController.computerBatsmanScore[0].ToString () + "*";
			computerTeamPlayerScoreText[2].text = " ";
			computerTeamTotalScoreText.text = computerTeamRunningScore.ToString () + " - 0";
			
			// Turns the two rows still white to black so no batsman stays highlighted after the
			// chase ends.
			computerTeamPlayerNameText[1].color = Color.black;
			computerTeamPlayerScoreText[1].color = Color.black;
			computerTeamPlayerNameText[2].color = Color.black;
			computerTeamPlayerScoreText[2].color = Color.black;
			
			// The doubled pause keeps the winning total on screen before the result button becomes
			// clickable.
			yield return new WaitForSeconds(displayTimer * 2);
			showMatchResultButton.GetComponent<Button>().interactable = true;
			yield break;
		}

		yield return new WaitForSeconds(displayTimer);

		computerTeamPlayerNameText[1].color = Color.black;
		computerTeamPlayerScoreText[1].color = Color.black;
		computerTeamPlayerNameText[3].color = Color.white;
		computerTeamPlayerScoreText[3].color = Color.white;

		computerTeamPlayerScoreText[1].text = matchController.computerBatsmanScore[1].ToString ();
		computerTeamPlayerScoreText[3].text = "0*";
		computerTeamRunningScore += matchController.computerBatsmanScore[1];
		computerTeamTotalScoreText.text = computerTeamRunningScore.ToString () + " - 2";

		// The same check follows every later step, with each index one higher than in the step
		// before.
		if (computerTeamRunningScore > matchController.playerTeamTotalScore)
		{
			computerTeamPlayerScoreText[1].text = matchController.computerBatsmanScore[1].ToString () + "*";
			computerTeamPlayerScoreText[3].text = " ";
			computerTeamTotalScoreText.text = computerTeamRunningScore.ToString () + " - 1";

			computerTeamPlayerNameText[2].color = Color.black;
			computerTeamPlayerScoreText[2].color = Color.black;
			computerTeamPlayerNameText[3].color = Color.black;
			computerTeamPlayerScoreText[3].color = Color.black;

			yield return new WaitForSeconds(displayTimer * 2);
			showMatchResultButton.GetComponent<Button>().interactable = true;
			yield break;
		}

		yield return new WaitForSeconds(displayTimer);

		computerTeamPlayerNameText[2].color = Color.black;
		computerTeamPlayerScoreText[2].color = Color.black;
		computerTeamPlayerNameText[4].color = Color.white;
		computerTeamPlayerScoreText[4].color = Color.white;

		computerTeamPlayerScoreText[2].text = matchController.computerBatsmanScore[2].ToString ();
		computerTeamPlayerScoreText[4].text = "0*";
		computerTeamRunningScore += matchController.computerBatsmanScore[2];
		computerTeamTotalScoreText.text = computerTeamRunningScore.ToString () + " - 3";

		// The third exit stars index 2, blanks index 4 and reads " - 2", following the same
		// pattern.
		if (computerTeamRunningScore > matchController.playerTeamTotalScore)
		{
			computerTeamPlayerScoreText[2].text = matchController.computerBatsmanScore[2].ToString () + "*";
			computerTeamPlayerScoreText[4].text = " ";
			computerTeamTotalScoreText.text = computerTeamRunningScore.ToString () + " - 2";
			
			computerTeamPlayerNameText[3].color = Color.black;
			computerTeamPlayerScoreText[3].color = Color.black;
			computerTeamPlayerNameText[4].color = Color.black;
			computerTeamPlayerScoreText[4].color = Color.black;
			
			yield return new WaitForSeconds(displayTimer * 2);
			showMatchResultButton.GetComponent<Button>().interactable = true;
			yield break;
		}

		yield return new WaitForSeconds(displayTimer);

		computerTeamPlayerNameText[3].color = Color.black;
		computerTeamPlayerScoreText[3].color = Color.black;
		computerTeamPlayerNameText[5].color = Color.white;
		computerTeamPlayerScoreText[5].color = Color.white;

		computerTeamPlayerScoreText[3].text = matchController.computerBatsmanScore[3].ToString ();
		computerTeamPlayerScoreText[5].text = "0*";
		computerTeamRunningScore += matchController.computerBatsmanScore[3];
		computerTeamTotalScoreText.text = computerTeamRunningScore.ToString () + " - 4";

		if (computerTeamRunningScore > matchController.playerTeamTotalScore)
		{
			computerTeamPlayerScoreText[3].text = matchController.computerBatsmanScore[3].ToString () + "*";
			computerTeamPlayerScoreText[5].text = " ";
			computerTeamTotalScoreText.text = computerTeamRunningScore.ToString () + " - 3";

			computerTeamPlayerNameText[4].color = Color.black;
			computerTeamPlayerScoreText[4].color = Color.black;
			computerTeamPlayerNameText[5].color = Color.black;
			computerTeamPlayerScoreText[5].color = Color.black;

			yield return new WaitForSeconds(displayTimer * 2);
			showMatchResultButton.GetComponent<Button>().interactable = true;
			yield break;
		}

		yield return new WaitForSeconds(displayTimer);

		computerTeamPlayerNameText[4].color = Color.black;
		computerTeamPlayerScoreText[4].color = Color.black;
		computerTeamPlayerNameText[6].color = Color.white;
		computerTeamPlayerScoreText[6].color = Color.white;

		computerTeamPlayerScoreText[4].text = matchController.computerBatsmanScore[4].ToString ();
		computerTeamPlayerScoreText[6].text = "0*";
		computerTeamRunningScore += matchController.computerBatsmanScore[4];
		computerTeamTotalScoreText.text = computerTeamRunningScore.ToString () + " - 5";

		// Passing here means five batsmen have been revealed; the fifth is kept not out and the
		// total shows four wickets.
		if (computerTeamRunningScore > matchController.playerTeamTotalScore)
		{
			computerTeamPlayerScoreText[4].text = matchController.computerBatsmanScore[4].ToString () + "*";
			computerTeamPlayerScoreText[6].text = " ";
			computerTeamTotalScoreText.text = computerTeamRunningScore.ToString () + " - 4";
			
			computerTeamPlayerNameText[5].color = Color.black;
			computerTeamPlayerScoreText[5].color = Color.black;
			computerTeamPlayerNameText[6].color = Color.black;
			computerTeamPlayerScoreText[6].color = Color.black;
			
			yield return new WaitForSeconds(displayTimer * 2);
			showMatchResultButton.GetComponent<Button>().interactable = true;
			yield break;
		}

		yield return new WaitForSeconds(displayTimer);

		computerTeamPlayerNameText[5].color = Color.black;
		computerTeamPlayerScoreText[5].color = Color.black;
		computerTeamPlayerNameText[7].color = Color.white;
		computerTeamPlayerScoreText[7].color = Color.white;

		computerTeamPlayerScoreText[5].text = matchController.computerBatsmanScore[5].ToString ();
		computerTeamPlayerScoreText[7].text = "0*";
		computerTeamRunningScore += matchController.computerBatsmanScore[5];
		computerTeamTotalScoreText.text = computerTeamRunningScore.ToString () + " - 6";

		if (computerTeamRunningScore > matchController.playerTeamTotalScore)
		{
			computerTeamPlayerScoreText[5].text = matchController.computerBatsmanScore[5].ToString () + "*";
			computerTeamPlayerScoreText[7].text = " ";
			computerTeamTotalScoreText.text = computerTeamRunningScore.ToString () + " - 5";

			computerTeamPlayerNameText[6].color = Color.black;
			computerTeamPlayerScoreText[6].color = Color.black;
			computerTeamPlayerNameText[7].color = Color.black;
			computerTeamPlayerScoreText[7].color = Color.black;

			yield return new WaitForSeconds(displayTimer * 2);
			showMatchResultButton.GetComponent<Button>().interactable = true;
			yield break;
		}

		yield return new WaitForSeconds(displayTimer);

		computerTeamPlayerNameText[6].color = Color.black;
		computerTeamPlayerScoreText[6].color = Color.black;
		computerTeamPlayerNameText[8].color = Color.white;
		computerTeamPlayerScoreText[8].color = Color.white;

		computerTeamPlayerScoreText[6].text = matchController.computerBatsmanScore[6].ToString ();
		computerTeamPlayerScoreText[8].text = "0*";
		computerTeamRunningScore += matchController.computerBatsmanScore[6];
		computerTeamTotalScoreText.text = computerTeamRunningScore.ToString () + " - 7";

		if (computerTeamRunningScore > matchController.playerTeamTotalScore)
		{
			computerTeamPlayerScoreText[6].text = matchController.computerBatsmanScore[6].ToString () + "*";
			computerTeamPlayerScoreText[8].text = " ";
			computerTeamTotalScoreText.text = computerTeamRunningScore.ToString () + " - 6";

			computerTeamPlayerNameText[7].color = Color.black;
			computerTeamPlayerScoreText[7].color = Color.black;
			computerTeamPlayerNameText[8].color = Color.black;
			computerTeamPlayerScoreText[8].color = Color.black;

			yield return new WaitForSeconds(displayTimer * 2);
			showMatchResultButton.GetComponent<Button>().interactable = true;
			yield break;
		}

		yield return new WaitForSeconds(displayTimer);

		computerTeamPlayerNameText[7].color = Color.black;
		computerTeamPlayerScoreText[7].color = Color.black;
		computerTeamPlayerNameText[9].color = Color.white;
		computerTeamPlayerScoreText[9].color = Color.white;

		computerTeamPlayerScoreText[7].text = matchController.computerBatsmanScore[7].ToString ();
		computerTeamPlayerScoreText[9].text = "0*";
		computerTeamRunningScore += matchController.computerBatsmanScore[7];
		computerTeamTotalScoreText.text = computerTeamRunningScore.ToString () + " - 8";

		// The eighth exit keeps the stepped pattern: index 7 starred, index 9 blanked, seven
		// wickets shown.
		if (computerTeamRunningScore > matchController.playerTeamTotalScore)
		{
			computerTeamPlayerScoreText[7].text = matchController.computerBatsmanScore[7].ToString () + "*";
			computerTeamPlayerScoreText[9].text = " ";
			computerTeamTotalScoreText.text = computerTeamRunningScore.ToString () + " - 7";

			computerTeamPlayerNameText[8].color = Color.black;
			computerTeamPlayerScoreText[8].color = Color.black;
			computerTeamPlayerNameText[9].color = Color.black;
			computerTeamPlayerScoreText[9].color = Color.black;

			yield return new WaitForSeconds(displayTimer * 2);
			showMatchResultButton.GetComponent<Button>().interactable = true;
			yield break;
		}

		yield return new WaitForSeconds(displayTimer);

		computerTeamPlayerNameText[8].color = Color.black;
		computerTeamPlayerScoreText[8].color = Color.black;
		computerTeamPlayerNameText[10].color = Color.white;
		computerTeamPlayerScoreText[10].color = Color.white;

		computerTeamPlayerScoreText[8].text = matchController.computerBatsmanScore[8].ToString ();
		computerTeamPlayerScoreText[10].text = "0*";
		computerTeamRunningScore += matchController.computerBatsmanScore[8];
		computerTeamTotalScoreText.text = computerTeamRunningScore.ToString () + " - 9";

		// This is the last early exit before the final pair; index 10's row is blanked rather than
		// left as "0*".
		if (computerTeamRunningScore > matchController.playerTeamTotalScore)
		{
			computerTeamPlayerScoreText[8].text = matchController.computerBatsmanScore[8].ToString () + "*";
			computerTeamPlayerScoreText[10].text = " ";
			computerTeamTotalScoreText.text = computerTeamRunningScore.ToString () + " - 8";

			computerTeamPlayerNameText[9].color = Color.black;
			computerTeamPlayerScoreText[9].color = Color.black;
			computerTeamPlayerNameText[10].color = Color.black;
			computerTeamPlayerScoreText[10].color = Color.black;

			yield return new WaitForSeconds(displayTimer * 2);
			showMatchResultButton.GetComponent<Button>().interactable = true;
			yield break;
		}

		yield return new WaitForSeconds(displayTimer);

		computerTeamPlayerNameText[9].color = Color.black;
		computerTeamPlayerScoreText[9].color = Color.black;
		computerTeamPlayerNameText[10].color = Color.black;
		computerTeamPlayerScoreText[10].color = Color.black;
		
		// Final step as in the player's innings: batsman 10 out, batsman 11 not out, and the total
		// shown without a wicket count.
		computerTeamPlayerScoreText[9].text = matchController.computerBatsmanScore[9].ToString ();
		computerTeamPlayerScoreText[10].text = matchController.computerBatsmanScore[10].ToString () + "*";
		computerTeamRunningScore += matchController.computerBatsmanScore[9];
		computerTeamRunningScore += matchController.computerBatsmanScore[10];
		computerTeamTotalScoreText.text = computerTeamRunningScore.ToString ();

		// Passing on the last step also stars batsman 10 and shows " - 9", so both final batsmen
		// are marked not out.
		if (computerTeamRunningScore > matchController.playerTeamTotalScore)
		{
			computerTeamPlayerScoreText[9].text = matchController.computerBatsmanScore[9].ToString () + "*";
			computerTeamTotalScoreText.text = computerTeamRunningScore.ToString () + " - 9";
			
			yield return new WaitForSeconds(displayTimer * 2);
			showMatchResultButton.GetComponent<Button>().interactable = true;
			yield break;
		}

		// Reached when the total never passed the target, a tie included; the button is enabled
		// after the same doubled pause.
		yield return new WaitForSeconds(displayTimer * 2);
		showMatchResultButton.GetComponent<Button>().interactable = true;
		yield break;
	}

	/// <summary>
	/// Hides the scoreboard and enables the batting screen and its gameplay object together;
	/// EndBattingPhase reverses exactly these three calls.
	/// </summary>
	public void BattingPhase()
	{
		matchMainUI.SetActive (false);
		battingUI.SetActive (true);
		battingGameplay.SetActive (true);
	}

	/// <summary>
	/// Restores the scoreboard but starts no reveal; that needs a separate call to one of the Start
	/// methods.
	/// </summary>
	public void EndBattingPhase()
	{
		matchMainUI.SetActive (true);
		battingUI.SetActive (false);
		battingGameplay.SetActive (false);
	}

	/// <summary>
	/// Bowling counterpart of BattingPhase, switching the bowling UI and gameplay instead.
	/// </summary>
	public void BowlingPhase()
	{
		matchMainUI.SetActive (false);
		bowlingUI.SetActive (true);
		bowlingGameplay.SetActive (true);
	}

	/// <summary>
	/// Reverses BowlingPhase; StartShowComputerScores relies on this kind of call to have made
	/// matchMainUI visible, since it does not activate it itself.
	/// </summary>
	public void EndBowlingPhase()
	{
		matchMainUI.SetActive (true);
		bowlingUI.SetActive (false);
		bowlingGameplay.SetActive (false);
	}

	/// <summary>
	/// Deactivating this object stops any reveal coroutine still running on it, and the next
	/// activation will call ResetView. The checks below are separate ifs: if more than one flag is
	/// set, the later block's texts and colours remain and ResetScores runs once per matching
	/// block; if none is set, the panel keeps what it last showed.
	/// </summary>
	public void MatchResultDisplay()
	{
		gameObject.SetActive (false);
		matchResultPanel.SetActive (true);

		if (matchController.matchWon == true)
		{
			// The game-complete branch depends only on the teamBeaten flag of the last element of
			// computerTeam, so the order of that array decides when the game counts as finished.
			if (matchController.teamList.GetComponent<TeamList>().computerTeam[matchController.teamList.GetComponent<TeamList>().computerTeam.Length - 1].GetComponent<TeamBatsmanList>().teamBeaten == true)
			{
				matchResultBodyText.text = "You won the match and have beaten every team in the game!";
				matchResultFooterText.text = "Congratulations!";

				// Copies the scoreboard texts, so an early chase finish appears here formatted as,
				// for example, "45 - 1".
				matchResultHomeTeamNameText.text = playerTeamName.text;
				matchResultHomeTeamScoreText.text = playerTeamTotalScoreText.text;
				matchResultAwayTeamNameText.text = computerTeamName.text;
				matchResultAwayTeamScoreText.text = computerTeamTotalScoreText.text;
				
				matchResultGameCompleteImage.SetActive(true);
				matchResultWonImage.SetActive(false);
				matchResultLostImage.SetActive(false);
				// Color32 takes 0 to 255 per channel; the body panel uses alpha 127, about half
				// opacity, and the other panels are opaque.
				matchResultHeader.color = new Color32(109, 173, 72, 255);
				matchResultHomeTeamPanel.color = new Color32(109, 173, 72, 255);
				matchResultAwayTeamPanel.color = new Color32(109, 173, 72, 255);
				matchResultBodyTextPanel.color = new Color32(109, 173, 72, 127);
				matchResultFooterTextPanel.color = new Color32(109, 173, 72, 255);
				
				// A completed game offers only the big menu button; retry is hidden.
				matchResultBigMenuButton.SetActive(true);
				matchResultSmallMenuButton.SetActive(false);
				matchResultRetryButton.SetActive(false);
				
				// Called after the scoreboard texts have been copied into the result panel.
				matchController.ResetScores ();
			}

			else
			{
				// The "\n" in these messages splits them over two lines in the body text.
				matchResultBodyText.text = "You won\n the match!";
				matchResultFooterText.text = "Next Team Unlocked!";
				
				matchResultHomeTeamNameText.text = playerTeamName.text;
				matchResultHomeTeamScoreText.text = playerTeamTotalScoreText.text;
				matchResultAwayTeamNameText.text = computerTeamName.text;
				matchResultAwayTeamScoreText.text = computerTeamTotalScoreText.text;
				
				matchResultGameCompleteImage.SetActive(false);
				matchResultWonImage.SetActive(true);
				matchResultLostImage.SetActive(false);
				matchResultHeader.color = new Color32(109, 173, 72, 255);
				matchResultHomeTeamPanel.color = new Color32(109, 173, 72, 255);
				matchResultAwayTeamPanel.color = new Color32(109, 173, 72, 255);
				matchResultBodyTextPanel.color = new Color32(109, 173, 72, 127);
				matchResultFooterTextPanel.color = new Color32(109, 173, 72, 255);
				
				matchResultBigMenuButton.SetActive(true);
				matchResultSmallMenuButton.SetActive(false);
				matchResultRetryButton.SetActive(false);
				
				matchController.ResetScores ();
			}
		}

		// A draw uses the same lost image and palette as a loss; only the body text differs.
		if (matchController.matchDrawn == true)
		{
			matchResultBodyText.text = "The match\n is drawn.";
			matchResultFooterText.text = "Try Again!";
			
			matchResultHomeTeamNameText.text = playerTeamName.text;
			matchResultHomeTeamScoreText.text = playerTeamTotalScoreText.text;
			matchResultAwayTeamNameText.text = computerTeamName.text;
			matchResultAwayTeamScoreText.text = computerTeamTotalScoreText.text;

			matchResultGameCompleteImage.SetActive(false);
			matchResultWonImage.SetActive(false);
			matchResultLostImage.SetActive(true);
			matchResultHeader.color = new Color32(230, 90, 21, 255);
			matchResultHomeTeamPanel.color = new Color32(230, 90, 21, 255);
			matchResultAwayTeamPanel.color = new Color32(230, 90, 21, 255);
			matchResultBodyTextPanel.color = new Color32(230, 90, 21, 127);
			matchResultFooterTextPanel.color = new Color32(230, 90, 21, 255);
			
			// After a draw, retry and the small menu replace the big menu button.
			matchResultBigMenuButton.SetActive(false);
			matchResultSmallMenuButton.SetActive(true);
			matchResultRetryButton.SetActive(true);

			matchController.ResetScores ();
		}

		// A loss shows the same buttons and palette as a draw.
		if (matchController.matchLost == true)
		{
			matchResultBodyText.text = "You lost\n the match.";
			matchResultFooterText.text = "Try Again!";
			
			matchResultHomeTeamNameText.text = playerTeamName.text;
			matchResultHomeTeamScoreText.text = playerTeamTotalScoreText.text;
			matchResultAwayTeamNameText.text = computerTeamName.text;
			matchResultAwayTeamScoreText.text = computerTeamTotalScoreText.text;
			
			matchResultGameCompleteImage.SetActive(false);
			matchResultWonImage.SetActive(false);
			matchResultLostImage.SetActive(true);
			matchResultHeader.color = new Color32(230, 90, 21, 255);
			matchResultHomeTeamPanel.color = new Color32(230, 90, 21, 255);
			matchResultAwayTeamPanel.color = new Color32(230, 90, 21, 255);
			matchResultBodyTextPanel.color = new Color32(230, 90, 21, 127);
			matchResultFooterTextPanel.color = new Color32(230, 90, 21, 255);
			
			matchResultBigMenuButton.SetActive(false);
			matchResultSmallMenuButton.SetActive(true);
			matchResultRetryButton.SetActive(true);

			// Each matching outcome block ends with this call, after its texts have been copied.
			matchController.ResetScores ();
		}
	}
}
