// The rules, branches and error paths the jobs rest on, grouped by the script that holds them
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Besides full runs of the match, these facts set the controller's fields directly and call its
/// scoring method, so each rule can be checked with fixed numbers.
/// </summary>
public class MatchControllerTests : GameTest
{
	// A match against team01 is started and its batting set as given, so the computer's innings can be scored
	MatchController Innings(int hits, int wickets, int computerRating, int playerTotal)
	{
		SaveDefaultTeam();
		StartMatch();
		MatchController controller = Controller;
		// scoreNumber counts boundaries plus one, as in a played innings, so hits = 0 is stored as
		// 1.
		controller.battingEvent.scoreNumber = hits + 1;
		controller.bowlingEvent.scoreNumber = wickets;
		// All eleven computer batsmen share one rating, so every score is drawn from the same
		// range.
		controller.computerBatsmanRating = Enumerable.Repeat(computerRating, 11).ToArray();
		controller.playerTeamTotalScore = playerTotal;
		return controller;
	}

	[Fact]
	public void ComputerStopsOneRunPastThePlayerAndLoses()
	{
		// With rating 100 and three hits, the computer can overtake 40; it stops at 41, one run
		// past, and the batsmen's scores add up to exactly that.
		MatchController controller = Innings(3, 0, 100, 40);
		controller.ComputerBatsmanScores();
		Assert.Equal(41, controller.computerTeamTotalScore);
		Assert.Equal(41, controller.computerBatsmanScore.Sum());
		Assert.True(controller.matchLost && !controller.matchWon && !controller.matchDrawn);
		// A loss leaves the opponent Team00 unbeaten.
		Assert.False(Any<TeamBatsmanList>("Team00").teamBeaten);
	}

	[Fact]
	public void FullInningsBelowThePlayerWinsAndMarksTheTeamBeaten()
	{
		// A player total of 10000 is set so far above the computer's reach that all eleven bat and
		// the total is the plain sum.
		MatchController controller = Innings(3, 0, 40, 10000);
		controller.ComputerBatsmanScores();
		Assert.Equal(controller.computerBatsmanScore.Sum(), controller.computerTeamTotalScore);
		Assert.True(controller.matchWon && !controller.matchLost && !controller.matchDrawn);
		Assert.True(Any<TeamBatsmanList>("Team00").teamBeaten);
	}

	[Fact]
	public void EqualTotalsDraw()
	{
		// With no hits and ratings under 4 every computer batsman scores 0
		MatchController controller = Innings(0, 1, 3, 0);
		// Both totals are 0 here, so neither side wins and the match is drawn.
		controller.ComputerBatsmanScores();
		Assert.True(controller.matchDrawn && !controller.matchWon && !controller.matchLost);
	}

	[Theory]
	[InlineData(0, 30)]
	[InlineData(1, 26)]
	[InlineData(2, 23)]
	[InlineData(3, 22)]
	public void WicketsSetTheModifierOnTheLowerBoundOfTheComputersRange(int wickets, int lowest)
	{
		// Rating 100 with one hit: (100 + modifier) / 4 up to 49
		MatchController controller = Innings(1, wickets, 100, 100000);
		// min starts at int.MaxValue so the first score drawn replaces it.
		int min = int.MaxValue, max = 0;
		// 40 innings of 11 batsmen give 440 draws, enough for the test to expect both ends of the
		// range to appear.
		for (int i = 0; i < 40; i++)
		{
			// The running score is reset so each innings starts from zero rather than from the
			// last one's total.
			controller.computerTeamRunningScore = 0;
			controller.ComputerBatsmanScores();
			min = System.Math.Min(min, controller.computerBatsmanScore.Min());
			max = System.Math.Max(max, controller.computerBatsmanScore.Max());
		}
		// The lowest score shows the modifier. With 0 wickets the lowest is 30, so (100 + m) / 4 =
		// 30 puts m between 20 and 23; with 2 wickets it is 23, which matches m = -5.
		Assert.Equal(lowest, min);
		Assert.Equal(49, max);
	}

	[Fact]
	public void ScoresAreResetBeforeASecondMatch()
	{
		WinMatch();
		// After the win the game goes through the boost and back to the team menu, then plays
		// team01 again.
		Run("click bigMenu", "click continue", "click team01", "click startMatch");
		Bat("bat", "bat", "bat");
		Bowl("miss", "miss", "miss");
		MatchController controller = Controller;
		// attemptNumber counts balls faced, and three balls are played here, so it must not carry
		// over from the first match.
		Assert.Equal(3, controller.battingEvent.attemptNumber);
		Assert.Equal(controller.playerBatsmanScore.Sum(), controller.playerTeamTotalScore);
		Assert.Equal(controller.computerBatsmanScore.Sum(), controller.computerTeamTotalScore);
		Assert.True(controller.matchWon);
	}
}

public class MatchViewerTests : GameTest
{
	/// <summary>
	/// Each row sets one result flag. "last" also marks Team49 beaten, which switches the win to
	/// the game-complete text and image. The red channel of the header is 109/255 for a win and
	/// 230/255 otherwise.
	/// </summary>
	[Theory]
	[InlineData("won", "You won\n the match!", "Next Team Unlocked!", "won", 109, "bigMenu")]
	[InlineData("last", "You won the match and have beaten every team in the game!", "Congratulations!", "gameComplete", 109, "bigMenu")]
	[InlineData("drawn", "The match\n is drawn.", "Try Again!", "lost", 230, "retry")]
	[InlineData("lost", "You lost\n the match.", "Try Again!", "lost", 230, "retry")]
	public void ResultPanelShowsTheResult(string result, string body, string footer, string image, int red, string button)
	{
		MatchController controller = Controller;
		controller.matchWon = result == "won" || result == "last";
		controller.matchDrawn = result == "drawn";
		controller.matchLost = result == "lost";
		Any<TeamBatsmanList>("Team49").teamBeaten = result == "last";
		Any<MatchViewer>("match").MatchResultDisplay();

		Assert.Equal(body, TextOf("matchResultBodyText"));
		Assert.Equal(footer, TextOf("matchResultFooterText"));
		// Exactly one object whose name ends in "Image" is left live, and its sprite names the
		// result.
		Assert.Equal(new[] { image }, Host.scene.Where(o => o.name.EndsWith("Image") && o.activeInHierarchy).Select(o => o.GetComponent<Image>().sprite.name));
		Assert.Equal(red / 255f, Live<Image>("matchResultHeader").color.r);
		Assert.Equal(button == "bigMenu", IsLive("bigMenu"));
		Assert.Equal(button == "retry", IsLive("retry") && IsLive("smallMenu"));
		// Displaying the result clears all three flags, so the next match starts with none set.
		Assert.False(controller.matchWon || controller.matchDrawn || controller.matchLost);
	}
}

public class BattingTests : GameTest
{
	/// <summary>
	/// Every fact here starts with the default team saved and a match against team01 started.
	/// </summary>
	public BattingTests()
	{
		SaveDefaultTeam();
		StartMatch();
	}

	[Fact]
	public void SwingIsLockedDuringGetReadyAndAfterASwingUntilTheNextBall()
	{
		Run("click firstInnings");
		Assert.Contains("swing is locked", Run("click swing"));
		Run("wait 1", "click swing");
		// After a swing the button stays locked until the next ball: still locked at 0.9 seconds
		// and open again once 0.1 more has passed.
		Assert.Contains("swing is locked", Run("click swing", "touch Ball Bat", "touch Ball TopCollider", "wait 0.9"));
		Run("wait 0.1");
		Assert.True(Live<Button>("swing").interactable);
	}

	[Fact]
	public void AStruckBallIgnoresTheWicketAndAFielderAddsNothing()
	{
		Run("click firstInnings", "wait 1", "click swing", "touch Ball Bat");
		// Once the bat has struck the ball, a contact with the wicket prints that it is ignored
		// instead of counting as out.
		Assert.Contains("the contact is ignored", Run("touch Ball Wicket"));
		Run("touch Ball fielder01");
		// A fielder ends the ball without adding a boundary, so scoreNumber stays at its starting
		// 1.
		Assert.Equal(1, Controller.battingEvent.scoreNumber);
		Assert.True(IsLive("fielderText"));
	}

	[Theory]
	[InlineData(0)]
	[InlineData(6)]
	public void LiveFieldersMatchTheOpponent(int fielders)
	{
		// The count is changed before the innings starts, so the innings places that many
		// fielders, none included.
		Controller.computerBatsmanList.GetComponent<ImportTeamData>().teamNumberOfFielders = fielders;
		Run("click firstInnings");
		Assert.Equal(fielders, Host.scene.Count(o => o.tag == "Fielder" && o.activeInHierarchy));
	}
}

public class BowlingTests : GameTest
{
	/// <summary>
	/// Every fact here starts at the second innings, after three boundaries have been batted.
	/// </summary>
	public BowlingTests()
	{
		SaveDefaultTeam();
		StartMatch();
		Bat("bat", "bat", "bat");
		Run("click secondInnings");
	}

	[Fact]
	public void BowlIsLockedFromReleaseUntilTheNextBallAndTheDriftStops()
	{
		Run("click bowl");
		Vector3 released = GameObject.Find("Ball").transform.position;
		Assert.Contains("bowl is locked", Run("wait 0.5", "click bowl"));
		// Once the ball is released its sideways drift stops, so x keeps the value it had at
		// release.
		Assert.Equal(released.x, GameObject.Find("Ball").transform.position.x);
		Run("touch Ball MissLine", "wait 1");
		Assert.True(Live<Button>("bowl").interactable);
	}

	[Fact]
	public void ASecondBowlingInningsStillReportsHits()
	{
		Bowl("wicket", "wicket", "wicket");
		Run("click showResult", "click bigMenu", "click continue", "click team01", "click startMatch");
		Bat("bat", "bat", "bat");
		Bowl("wicket", "miss", "wicket");
		// Two wickets out of three balls in the second match show the hit count still works after
		// a first full match.
		Assert.Equal(2, Controller.bowlingEvent.scoreNumber);
	}
}

public class MenuUnlocksTests : GameTest
{
	[Fact]
	public void ATeamOpensOnlyAfterTheOneBeforeIsBeaten()
	{
		// team01 is always open and teamN needs Team(N-1) beaten. Team02 beaten therefore opens
		// team04, while Team49 has no button after it to open.
		Any<TeamBatsmanList>("Team02").teamBeaten = true;
		Any<TeamBatsmanList>("Team49").teamBeaten = true;
		Run("click play");
		// Only names of length six, like "team01", are buttons; longer names such as "teamMenu"
		// and the labels are filtered out.
		Assert.Equal(new[] { "team01", "team04" }, Host.scene.Where(o => o.name.Length == 6 && o.name.StartsWith("team") && o.GetComponent<Button>().interactable).Select(o => o.name));
	}
}

public class EditNamesTests : GameTest
{
	[Fact]
	public void AbilityLevelImagesChangeAtTheirBounds()
	{
		// Levels change every 20 points: 19 is level00, 20 to 39 level01, and so on up to 80 and
		// above, which is level04.
		int[] abilities = { 19, 20, 39, 40, 59, 60, 79, 80, 0, 100, 50 };
		string[] levels = { "level00", "level01", "level01", "level02", "level02", "level03", "level03", "level04", "level00", "level04", "level02" };
		for (int i = 0; i < 11; i++)
		{
			Batsman(i + 1).playerBattingAbility = abilities[i];
		}
		Run("click editTeam");
		Assert.Equal(levels, Enumerable.Range(1, 11).Select(n => Live<Image>("playerAbilityImages" + n.ToString("00")).sprite.name));
	}
}

public class StatBoostTests : GameTest
{
	[Theory]
	[InlineData(10, 95, 100, 109)]
	[InlineData(-10, 5, 0, 230)]
	[InlineData(0, 50, 50, 230)]
	public void EventClampsTheAbilityAndColoursTheBanner(int value, int start, int expected, int red)
	{
		for (int i = 1; i <= 11; i++)
		{
			Batsman(i).playerBattingAbility = start;
		}
		foreach (GameObject boost in Any<EventSelector>("preMatchPanel").eventList)
		{
			boost.GetComponent<EventStatBoost>().statBoostValue = value;
		}
		// Activating the panel makes the selector pick an event and a batsman, which the asserts
		// then read back.
		Any<EventSelector>("preMatchPanel").gameObject.SetActive(true);
		Assert.Equal(expected, Batsman(Live<EventSelector>("preMatchPanel").randomBatsman + 1).playerBattingAbility);
		// A positive boost colours both banners with red 109/255; a zero boost takes the same
		// 230/255 colour as a negative one.
		Assert.Equal(red / 255f, Live<Image>("topBanner").color.r);
		Assert.Equal(red / 255f, Live<Image>("colouredBanner").color.r);
		Assert.Equal(127 / 255f, Live<Image>("colouredTextBox").color.a);
	}

	[Theory]
	[InlineData(10, 95, 100)]
	[InlineData(-10, 5, 0)]
	public void PermanentBoostClampsEveryAbility(int value, int start, int expected)
	{
		for (int i = 1; i <= 11; i++)
		{
			Batsman(i).playerBattingAbility = start;
		}
		foreach (GameObject boost in Any<PermanentStatBoostSelector>("boostPanel").eventList)
		{
			boost.GetComponent<PermanentStatBoostEvent>().statBoostValue = value;
		}
		Any<PermanentStatBoostSelector>("boostPanel").gameObject.SetActive(true);
		Assert.All(Enumerable.Range(1, 11), n => Assert.Equal(expected, Batsman(n).playerBattingAbility));
		// The clamped ability is also saved, and player 11 is checked as a sample of the eleven.
		Assert.Equal(expected, PlayerPrefs.GetInt("Player Ability 11"));
	}
}
