// One test for each thing the game offers
using System;
using System.IO;
using System.Linq;
using System.Text.Json;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Facts that assign a new Game partway through keep the same PlayerPrefs file, since the variable
/// is set once per test, so they read back what the earlier Game saved.
/// </summary>
public class JobTests : GameTest
{
	[Fact]
	public void CreateTeamShowsDefaultsRestoresEmptiedNamesAndSaves()
	{
		Run("click newTeam");
		Assert.Equal("Meadow Lane XI", TextOf("teamName"));
		Assert.Equal("Arlo Beck", TextOf("name01"));
		Assert.Equal("face02", Live<Image>("player03").sprite.name);

		// A bare "type name01" empties the field, and the next assert shows the emptied name
		// falling back to its default, while name02 keeps the text typed into it.
		Run("type name01", "type name02 Zed Quarry");
		Assert.Equal("Arlo Beck", TextOf("name01"));
		Run("click saveTeam");
		Assert.True(IsLive("mainMenu"));
		Assert.Equal("Meadow Lane XI", PlayerPrefs.GetString("Player Team Name"));
		Assert.Equal("Zed Quarry", PlayerPrefs.GetString("Player Name 02"));
		// Player 11's default ability of 70 and face 10 are written on save even though neither
		// was edited.
		Assert.Equal(70, PlayerPrefs.GetInt("Player Ability 11"));
		Assert.Equal(10, PlayerPrefs.GetInt("Player Face 11"));
	}

	[Fact]
	public void EditLoadsSavedNamesAndFacesShowsLevelsAndSaves()
	{
		Run("click newTeam", "type teamName Oaks", "click player01", "click face09", "click saveTeam");
		// The scene is rebuilt from nothing here, so the team name and face read below can only
		// come from the PlayerPrefs file.
		game = new Game();
		Run("click editTeam");
		Assert.Equal("Oaks", TextOf("teamName"));
		Assert.Equal("face09", Live<Image>("player01").sprite.name);
		// Going by the level bounds in EditNamesTests, level01 covers abilities 20 to 39 and
		// level03 covers 60 to 79, which holds player 11's default of 70.
		Assert.Equal("level01", Live<Image>("playerAbilityImages01").sprite.name);
		Assert.Equal("level03", Live<Image>("playerAbilityImages11").sprite.name);

		// Name05 is emptied and so saves its default, while the face 9 picked before the restart
		// is still stored.
		Run("type name05", "type name06 Vince", "click saveNames");
		Assert.Equal("Eli Grove", PlayerPrefs.GetString("Player Name 05"));
		Assert.Equal("Vince", PlayerPrefs.GetString("Player Name 06"));
		Assert.Equal(9, PlayerPrefs.GetInt("Player Face 01"));
	}

	[Fact]
	public void PickingAFaceSetsThePlayersFace()
	{
		Run("click newTeam", "click player04");
		// The picker's face15 entry shows its own sprite, so each face button carries the face it
		// sets.
		Assert.Equal("face15", Live<Image>("face15").sprite.name);

		Run("click face12");
		Assert.Equal(12, Batsman(4).faceListIndex);
		Assert.Equal("face12", Live<Image>("player04").sprite.name);
		Assert.False(IsLive("facePicker"));
	}

	[Fact]
	public void TeamMenuLoadsTheSavedTeam()
	{
		PlayerPrefs.SetString("Player Team Name", "Saved XI");
		PlayerPrefs.SetString("Player Name 07", "Ruth Sands");
		PlayerPrefs.SetInt("Player Ability 07", 88);
		PlayerPrefs.SetInt("Player Face 07", 14);
		// The values are saved before the menu opens, so opening it must load them into the
		// batsmen.
		Run("click play");
		Assert.Equal("Saved XI", Live<TeamBatsmanList>("PlayerTeam").teamName);
		Assert.Equal("Ruth Sands", Batsman(7).playerName);
		Assert.Equal(88, Batsman(7).playerBattingAbility);
		Assert.Equal(14, Batsman(7).faceListIndex);
	}

	[Fact]
	public void EachOpponentTakesItsDataFromTheFile()
	{
		// ElementAt(7) reads the eighth line of the file, which the test takes to be Team07.
		JsonElement file = JsonDocument.Parse(File.ReadLines(Path.Combine(AppContext.BaseDirectory, "TeamData.jsonl")).ElementAt(7)).RootElement;
		ImportTeamData team = Live<ImportTeamData>("Team07");
		Assert.Equal("Team07", team.teamID);
		Assert.Equal(file.GetProperty("teamName").GetString(), team.teamName);
		// Menu numbers run backwards, as the labels below show: Team00 is 50 and Team49 is 1, so
		// Team07 is 50 - 7 = 43.
		Assert.Equal(43, team.teamUINumber);
		Assert.Equal(file.GetProperty("teamFireBallSpeed").GetSingle(), team.teamFireBallSpeed);
		Assert.Equal(file.GetProperty("teamSidewaysBallSpeed").GetSingle(), team.teamSidewaysBallSpeed);
		Assert.Equal(file.GetProperty("teamNumberOfFielders").GetInt32(), team.teamNumberOfFielders);
		Assert.Equal(file.GetProperty("playerName")[10].GetString(), team.playerName[10]);
		Assert.Equal(file.GetProperty("playerBattingAbility").EnumerateArray().Select(a => a.GetInt32()), team.playerBattingAbility);
		Assert.Equal(file.GetProperty("playerFace").EnumerateArray().Select(a => a.GetInt32()), team.playerFace);
	}

	[Fact]
	public void MenuLabelsTeamsAndOnlyOpenTeamsCanBePressed()
	{
		// Button teamN belongs to Team(N-1). With only Team00 beaten, team01 and team02 are open
		// and team03, which needs Team01 beaten, stays locked.
		Live<TeamBatsmanList>("Team00").teamBeaten = true;
		Run("click play");
		Assert.Equal("50. " + Live<ImportTeamData>("Team00").teamName, TextOf("team01Label"));
		Assert.Equal("1. " + Live<ImportTeamData>("Team49").teamName, TextOf("team50Label"));
		Assert.Contains("team03 is locked", Run("click team03"));
		Assert.True(IsLive("teamMenu"));

		Run("click team02");
		Assert.Equal("Team01", Controller.computerBatsmanList.name);
		Assert.True(IsLive("preMatchPanel"));
	}

	[Fact]
	public void BeatenTeamsAreKeptAcrossRestarts()
	{
		WinMatch();
		// Beating team01's opponent saves its flag as 1 under its own ID, and the next team is not
		// marked.
		Assert.Equal(1, PlayerPrefs.GetInt("Team00Beaten"));
		Assert.Equal(0, PlayerPrefs.GetInt("Team01Beaten"));

		game = new Game();
		Assert.True(Live<TeamBatsmanList>("Team00").teamBeaten);
		Run("click play");
		Assert.True(Live<Button>("team02").interactable);
		// After the restart the saved flag opens team02 again, while team03 still waits for
		// Team01.
		Assert.False(Live<Button>("team03").interactable);
	}

	[Fact]
	public void UnlockAllOpensEveryTeam()
	{
		Run("click unlockAll", "click play");
		for (int i = 1; i <= 50; i++)
		{
			Assert.True(Live<Button>("team" + i.ToString("00")).interactable);
		}
	}

	[Fact]
	public void BattingInningsScoresBoundariesOnlyAndShowsTheScores()
	{
		SaveDefaultTeam();
		StartMatch();
		Run("click firstInnings");
		Assert.True(IsLive("getReadyText"));
		// During the get-ready pause the swing button stays disabled until "wait 1" releases the
		// ball.
		Assert.False(Live<Button>("swing").interactable);

		Run("wait 1");
		Assert.Equal(-800, Live<Rigidbody2D>("Ball").velocity.y);
		// Only one fielder is live for this opponent, since live fielders follow the opponent's
		// fielder count.
		Assert.Single(Host.scene, o => o.tag == "Fielder" && o.activeInHierarchy);
		// The three balls are a boundary, a catch by fielder01 and a bowled wicket, in that order.
		string printed = Run("click swing", "touch Ball Bat", "touch Ball TopCollider", "wait 1", "touch Ball fielder01", "wait 1", "touch Ball Wicket", "wait 8");
		Assert.Contains("Scored", printed);
		Assert.Contains("Hit fielder", printed);
		Assert.Contains("Hit wicket", printed);

		MatchController controller = Controller;
		// scoreNumber starts at 1 and counts boundaries on top of that, so the single boundary
		// gives 2.
		Assert.Equal(2, controller.battingEvent.scoreNumber);
		for (int i = 0; i < 11; i++)
		{
			int rating = controller.playerBatsmanRating[i];
			Assert.Equal(Batsman(i + 1).playerBattingAbility, rating);
			// With one boundary each score lies from rating / 4 to rating / 4 * 2 - 1; for
			// example, a rating of 70 gives 17 to 33. Where the rating is under 4 both ends fall
			// to 0, and Math.Max keeps the range from being inverted.
			Assert.InRange(controller.playerBatsmanScore[i], rating / 4, Math.Max(rating / 4, rating / 4 * 2 - 1));
		}
		Assert.Equal(controller.playerBatsmanScore.Sum().ToString(), TextOf("playerTeamTotalScoreText"));
		// Only the eleventh batsman's score text carries the asterisk checked here.
		Assert.Equal(controller.playerBatsmanScore[10] + "*", TextOf("playerTeamPlayer11ScoreText"));
	}

	[Fact]
	public void BowlingInningsCountsWicketsAndScoresTheComputer()
	{
		SaveDefaultTeam();
		StartMatch();
		Bat("bat", "bat", "bat");
		Run("click secondInnings");
		Vector3 before = GameObject.Find("Ball").transform.position;
		Run("wait 0.5");
		// Before release the ball drifts sideways, so its x changes during the half second.
		Assert.NotEqual(before.x, GameObject.Find("Ball").transform.position.x);

		string printed = Run("click bowl");
		Assert.False(Live<Button>("bowl").interactable);
		Assert.Equal(-3000, Live<Rigidbody2D>("Ball").velocity.y);
		// Two wickets and one miss, so scoreNumber below counts wickets without the extra 1 used
		// for boundaries.
		printed += Run("touch Ball Wicket", "wait 1", "click bowl", "touch Ball Wicket", "wait 1", "click bowl", "touch Ball MissLine", "wait 10");
		Assert.Equal(2, Controller.bowlingEvent.scoreNumber);
		// Two wickets give a modifier of -5. The theory in RuleTests agrees: (100 - 5) / 4 = 23 is
		// the lowest score at rating 100.
		Assert.Contains("Modifier of -5 applied", printed);
		Assert.Equal(Controller.computerTeamTotalScore.ToString(), TextOf("computerTeamTotalScoreText"));
		// The result button is enabled only once the computer's innings has been scored.
		Assert.True(Live<Button>("showResult").interactable);
	}

	[Fact]
	public void AWinShowsTheWonPanelAndMarksTheOpponentBeaten()
	{
		string printed = WinMatch();
		// Team01 is reported as level 1, both at the start and at the win.
		Assert.Contains("Analytics: LevelStart 1", printed);
		Assert.Contains("Analytics: LevelComplete 1", printed);
		Assert.True(Live<TeamBatsmanList>("Team00").teamBeaten);
		Assert.Equal("You won\n the match!", TextOf("matchResultBodyText"));
		Assert.Equal("Meadow Lane XI", TextOf("matchResultHomeTeamNameText"));
		// Showing the result removes the match object and leaves the big menu for a win.
		Assert.False(IsLive("match"));
		Assert.True(IsLive("bigMenu"));
	}

	[Fact]
	public void PreMatchEventChangesOneBatsmanAndShowsIt()
	{
		SaveDefaultTeam();
		Run("click play");
		int[] before = Enumerable.Range(1, 11).Select(n => Batsman(n).playerBattingAbility).ToArray();
		Run("click team01");
		EventSelector selector = Live<EventSelector>("preMatchPanel");
		EventStatBoost boost = selector.eventList[selector.randomEventNumber].GetComponent<EventStatBoost>();
		PlayerStats batsman = Batsman(selector.randomBatsman + 1);
		int[] changed = Enumerable.Range(0, 11).Where(i => Batsman(i + 1).playerBattingAbility != before[i]).ToArray();
		// Exactly one batsman, the selector's random pick, changes ability; all the others keep
		// the values read before the team was clicked.
		Assert.Equal(new[] { selector.randomBatsman }, changed);
		// The boost is clamped to 0..100; for example, 95 + 10 gives 100.
		Assert.Equal(Mathf.Clamp(before[selector.randomBatsman] + boost.statBoostValue, 0, 100), batsman.playerBattingAbility);
		Assert.Equal(batsman.playerName + boost.statDescription, TextOf("displayEventText"));
		// Face sprites are named "face" plus a two-digit index, so index 7 shows face07.
		Assert.Equal("face" + batsman.faceListIndex.ToString("00"), Live<Image>("displayBatsmanFace").sprite.name);
		Assert.Equal(boost.statImage, Live<Image>("displayArrowImage02").sprite);
	}

	[Fact]
	public void PermanentBoostRaisesAndSavesEveryAbility()
	{
		WinMatch();
		int[] before = Enumerable.Range(1, 11).Select(n => Batsman(n).playerBattingAbility).ToArray();
		Run("click bigMenu");
		PermanentStatBoostSelector selector = Live<PermanentStatBoostSelector>("boostPanel");
		PermanentStatBoostEvent boost = selector.eventList[selector.randomEventNumber].GetComponent<PermanentStatBoostEvent>();
		for (int i = 0; i < 11; i++)
		{
			// Every one of the eleven abilities gets the same clamped boost, and the saved key
			// uses the two-digit player number.
			Assert.Equal(Mathf.Clamp(before[i] + boost.statBoostValue, 0, 100), Batsman(i + 1).playerBattingAbility);
			Assert.Equal(Batsman(i + 1).playerBattingAbility, PlayerPrefs.GetInt("Player Ability " + (i + 1).ToString("00")));
		}
		Assert.Equal(boost.statBoostImage, Live<Image>("displayBoostImage").sprite);
		Assert.Equal(boost.statDescription, TextOf("displayEventText"));

		Run("click continue");
		// Continue leads straight back to the team menu to choose the next opponent.
		Assert.True(IsLive("teamMenu"));
	}

	[Fact]
	public void TutorialBatsThenBowlsThreePracticeBalls()
	{
		Run("click tutorial");
		BattingTutorial batting = Live<BattingTutorial>("battingTutorialGameplay");
		// Three practice balls: a boundary, a wicket and a ball into the left collider, after
		// which the batting part closes on its own.
		Run("wait 1", "click swing", "touch Ball Bat", "touch Ball TopCollider", "wait 1", "touch Ball Wicket", "wait 1", "touch Ball LeftCollider", "wait 1");
		Assert.Equal(3, batting.scoreNumber);
		Assert.False(IsLive("battingTutorialGameplay"));
		Assert.True(IsLive("bowlingTutorialIntro"));

		Run("click startBowling", "click bowl");
		Assert.False(Live<Button>("bowl").interactable);
		// The bowling practice ends after three balls whatever they hit, here wicket, miss and
		// wicket.
		Run("touch Ball Wicket", "wait 1", "click bowl", "touch Ball MissLine", "wait 1", "click bowl", "touch Ball Wicket", "wait 1");
		Assert.True(IsLive("tutorialFinished"));
		Run("click backToMenu");
		Assert.True(IsLive("mainMenu"));
	}

	[Fact]
	public void MuteFlipsTheSoundAndIsRestoredAtTheNextStart()
	{
		Assert.Equal("Audio: On", TextOf("muteLabel"));
		Assert.False(AudioListener.pause);

		Run("click mute");
		Assert.Equal("Audio: Off", TextOf("muteLabel"));
		Assert.True(AudioListener.pause);

		// The new Game must take its mute state from the saved value, as the label shows.
		game = new Game();
		Assert.Equal("Audio: Off", TextOf("muteLabel"));
		Assert.True(AudioListener.pause);
	}

	[Fact]
	public void EveryButtonPlaysTheClickSoundWhileAudioIsOn()
	{
		Assert.Contains("Sound plays: clickSound", Run("click particles"));
		Run("click mute");
		// AudioSource.Play prints nothing while AudioListener.pause is set, so a muted click is
		// silent.
		Assert.DoesNotContain("Sound plays", Run("click particles"));
	}

	[Fact]
	public void ReviewOpensTheStorePageOfTheIdentifier()
	{
		// The store link is built from Application.identifier, which the host sets.
		Assert.Contains("Open URL: market://details?id=com.example.cricket", Run("click review"));
	}

	[Fact]
	public void PrivacyOpensThePolicyPage()
	{
		Assert.Contains("Open URL: http://studio.example/privacy-policy-village-cricket", Run("click privacy"));
	}

	[Fact]
	public void QuitEndsTheGame()
	{
		Run("click quit");
		// GameTest clears this flag in its constructor, so the flag seen here comes from this test
		// alone.
		Assert.True(Application.quitting);
	}

	[Fact]
	public void DeleteClearsSavesAndLoadsTheSceneAgain()
	{
		Run("click mute", "click newTeam", "type name01 Zed", "click saveTeam");
		GameObject oldMenu = GameObject.Find("mainMenu");
		Run("click deleteSave");
		Assert.Equal("", PlayerPrefs.GetString("Player Name 01"));
		// Deleting the save asks for the scene to be loaded again, so the main menu found
		// afterwards is a different object.
		Assert.NotSame(oldMenu, GameObject.Find("mainMenu"));
		// Mute was set before the delete, and it reads On again because the saved prefs are gone.
		Assert.Equal("Audio: On", TextOf("muteLabel"));
	}

	[Fact]
	public void ParticleButtonPlaysTheParticles()
	{
		Assert.Contains("Particles play: sparks", Run("click particles"));
	}
}
