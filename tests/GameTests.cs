/*
 * Plays the game through CricketScene's input lines and checks what it prints, the scoreboard
 * texts, the ball's position, Time.timeScale and the stored prefs. Each test captures Console
 * output, clears prefs, starts an innings and ends the engine afterwards. Timings are checked by
 * waiting just before and just after a reset, so each delay is bracketed.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Each thing the game does, played through the start's scene and input lines. The engine stand-in's
// state is static, so the tests run one at a time (one class), each from a fresh scene and empty prefs.
public class GameTests : IDisposable
{
	readonly StringWriter output = new StringWriter ();

	public GameTests ()
	{
		// Output is captured before Start, so the lines printed in the first frame, such as the ad
		// and crowd lines, can be asserted.
		Console.SetOut (output);
		// The prefs file is deleted, so lifetime totals begin at zero unless a test sets them
		// first.
		PlayerPrefs.DeleteAll ();
	}

	public void Dispose () => Engine.End ();

	static void Play (params string[] lines)
	{
		foreach (string line in lines)
			CricketScene.Play (line);
	}

	/// <summary>
	/// A missing object name fails with NullReferenceException.
	/// </summary>
	static T Part<T> (string name) where T : Component => GameObject.Find (name).GetComponent<T> ();

	static string Scoreboard => Part<Text> ("scoreboard").text;
	static float BallZ => GameObject.Find ("ball").transform.position.z;

	[Fact]
	public void RunsAreScoredWhenAPlayedBallSlowsAndTheNextBallScoresToo ()
	{
		CricketScene.Start (20, 10);
		// The ball is played, lands, passes the first and second run colliders, and is then slowed
		// to a horizontal speed of 5. This is under the pace at which runs settle, so 2 runs
		// count.
		Play ("ball bat", "ball ground", "ball run1", "ball run2", "velocity 0 0 5");
		Assert.Contains ("flash: 2 Runs", output.ToString ());
		Assert.StartsWith ("Score           2/0\nOvers           0.1", Scoreboard);
		// After waiting past the six-second reset, a second delivery passes one run collider: 2 +
		// 1 = 3 runs from 2 balls.
		Play ("wait 6.1", "ball bat", "ball ground", "ball run1", "velocity 0 0 5");
		Assert.Contains ("flash: Single taken", output.ToString ());
		Assert.StartsWith ("Score           3/0\nOvers           0.2", Scoreboard);
		Assert.Equal (3, PlayerPrefs.GetInt ("totalScore"));
		Assert.Equal (2, PlayerPrefs.GetInt ("totalBalls"));
	}

	[Fact]
	public void ADotBallCountsWithNoRunsAndIsResetSixSecondsLater ()
	{
		CricketScene.Start (20, 10);
		// No run collider is reached, so the ball counts with 0 runs. It then sits at z 40 until
		// the reset moves it back to 20, between 5.8 and 6.1 seconds.
		Play ("ball bat", "ball ground", "position 0 1 40", "velocity 0 0 5");
		Assert.StartsWith ("Score           0/0\nOvers           0.1", Scoreboard);
		Play ("wait 5.8");
		Assert.Equal (40, BallZ);
		Play ("wait 0.3");
		Assert.Equal (20, BallZ);
	}

	[Fact]
	public void ABallThatLeavesTheBoundaryUnlandedIsASix ()
	{
		CricketScene.Start (20, 10);
		// No "ball ground" comes between bat and boundary, so the shot is a six. The afterBoundary
		// line then resets the ball from 300 to 20.
		Play ("ball bat", "ball boundary");
		Assert.Contains ("flash: Six! in RGBA(0, 1, 0, 1)\nplays cheers", output.ToString ());
		Assert.StartsWith ("Score           6/0", Scoreboard);
		Assert.Equal (1, PlayerPrefs.GetInt ("totalSixes"));
		Assert.Equal (6, PlayerPrefs.GetInt ("totalScore"));
		Play ("position 0 1 300", "ball afterBoundary");
		Assert.Equal (20, BallZ);
	}

	[Fact]
	public void ALandedBallThatLeavesTheBoundaryIsAFourAndIsResetSevenAndAHalfSecondsLater ()
	{
		CricketScene.Start (20, 10);
		// Landing before the boundary makes a four, and the reset falls between 7.4 and 7.6
		// seconds.
		Play ("ball bat", "ball ground", "ball boundary", "position 0 1 300");
		Assert.Contains ("flash: Four! in RGBA(0, 1, 0, 1)\nplays cheers", output.ToString ());
		Assert.StartsWith ("Score           4/0", Scoreboard);
		Assert.Equal (1, PlayerPrefs.GetInt ("totalFours"));
		Play ("wait 7.4");
		Assert.Equal (300, BallZ);
		Play ("wait 0.2");
		Assert.Equal (20, BallZ);
	}

	[Fact]
	public void BowledFreesTheBailsAndReplacesTheStumpsWithAWicket ()
	{
		CricketScene.Start (20, 10);
		// Only stump1 loses its joint. After the wait the three stumps are replaced by a single
		// tagged clone, the wicket is counted, and play speeds up to 2.
		Play ("ball stumps", "ball stump1");
		Assert.Contains ("flash: Bowled! in RGBA(1, 0, 0, 1)\nplays wicket", output.ToString ());
		Assert.Equal (0.3f, Time.timeScale);
		Assert.False (Part<Rigidbody> ("bail1").isKinematic);
		Assert.False (Part<Rigidbody> ("bail2").isKinematic);
		Assert.Null (Part<HingeJoint> ("stump1"));
		Assert.NotNull (Part<HingeJoint> ("stump2"));
		Play ("wait 5.2");
		Assert.Equal ("stump(Clone)", Assert.Single (GameObject.FindGameObjectsWithTag ("stump")).name);
		Assert.StartsWith ("Score           0/1", Scoreboard);
		Assert.Equal (1, PlayerPrefs.GetInt ("totalWickets"));
		Assert.Equal (2f, Time.timeScale);
		Assert.Equal (20, BallZ);
	}

	[Fact]
	public void TheSixthBallEndsTheOverBringsItsPanelAndTheNextLevelsBowling ()
	{
		CricketScene.Start (20, 10);
		// Six sixes make one over. The level 2 inswing bowling gives the next ball a sideways
		// swing of +3, so its x velocity is positive.
		for (int ball = 0; ball < 6; ball++)
			Play ("ball bat", "ball boundary", "ball afterBoundary");
		Assert.Contains ("Overs           1.0(20)", Scoreboard);
		Assert.Equal ("Level 2 \nInswing Bond", Part<Text> ("levelText").text);
		Assert.StartsWith ("Over 1 Completed!", Part<Text> ("overUpPanel").text);
		Assert.Equal (0.01f, Time.timeScale);
		Assert.True (Part<Rigidbody> ("ball").velocity.x > 0);
		Play ("press ResumeButton", "wait 1.1");
		Assert.Contains ("overUpPanel animator: OverOut True", output.ToString ());
		Assert.Equal (3f, Time.timeScale);
	}

	[Fact]
	public void AScoreAboveTheStoredHighscoreIsSavedAndShown ()
	{
		PlayerPrefs.SetInt ("highscore", 5);
		CricketScene.Start (20, 10);
		Assert.Contains ("Highscore       5", Scoreboard);
		Play ("ball bat", "ball boundary");
		Assert.Equal (6, PlayerPrefs.GetInt ("highscore"));
		Assert.Contains ("Highscore       6", Scoreboard);
	}

	[Fact]
	public void TheLastWicketEndsTheGame ()
	{
		CricketScene.Start (20, 1);
		Play ("ball stumps", "wait 5.2");
		Assert.Equal ("You scored 0 runs in 0.1 Overs!", Part<Text> ("pointsText").text);
		Assert.Contains ("gameOverPanel animator: gameOver True", output.ToString ());
		Assert.Equal (0.01f, Time.timeScale);
	}

	[Fact]
	public void PauseHoldsPlayUntilResumeThenPlayRunsAtThree ()
	{
		CricketScene.Start (20, 10);
		// The pause holds play at 0.01. After Resume, play stays held 0.5 seconds later and
		// reaches speed 3 by 1.1 seconds.
		Play ("press pauseButton", "wait 0.1");
		Assert.Contains ("pausePanel animator: pause True", output.ToString ());
		Assert.Equal (0.01f, Time.timeScale);
		Play ("press ResumeButton", "wait 0.5");
		Assert.Equal (0.01f, Time.timeScale);
		Play ("wait 0.6");
		Assert.Equal (3f, Time.timeScale);
	}

	[Fact]
	public void RestartLoadsAFreshInningsAndKeepsTheLifetimePrefs ()
	{
		PlayerPrefs.SetInt ("totalWickets", 3);
		CricketScene.Start (20, 10);
		// Restart rebuilds the scene, so the score returns to 0/0. The prefs persist: the six's
		// total of 1 and the preset 3 wickets both remain.
		Play ("ball bat", "ball boundary", "press RestartButton");
		Assert.Contains ("loads scene 0", output.ToString ());
		Assert.StartsWith ("Score           0/0", Scoreboard);
		Assert.Equal (1, PlayerPrefs.GetInt ("totalSixes"));
		Assert.Equal (3, PlayerPrefs.GetInt ("totalWickets"));
	}

	[Fact]
	public void ExitShowsAnAdAndQuitsAndTheBackKeyClosesTheAdOrQuits ()
	{
		CricketScene.Start (20, 10);
		Play ("press pauseButton", "wait 0.1", "press ExitButton", "back");
		// The shown ad is the one loaded at start, and a new one is loaded after it. The back key
		// closes the ad, so the game keeps running until the quit 1.1 seconds later saves the
		// prefs file.
		Assert.Contains ("ad shown\nad loaded\nad closed", output.ToString ());
		Assert.True (Engine.running);
		Play ("wait 1.1");
		Assert.EndsWith ("quits\n", output.ToString ());
		Assert.False (Engine.running);
		Assert.True (File.Exists ("playerprefs.txt"));

		CricketScene.Start (20, 10);
		// With no ad showing, the back key quits the game at once.
		Play ("back");
		Assert.EndsWith ("quits\n", output.ToString ());
		Assert.False (Engine.running);
	}

	[Fact]
	public void AnAdIsLoadedAndTheBannerShowsAtTheTop ()
	{
		CricketScene.Start (20, 10);
		Assert.Contains ("ad loaded", output.ToString ());
		Assert.Contains ("banner AUTOMATIC at TOP", output.ToString ());
	}

	[Fact]
	public void TheHighscoreGoesToTheLeaderboardAndTheAchievementsShow ()
	{
		PlayerPrefs.SetInt ("highscore", 42);
		CricketScene.Start (20, 10);
		Play ("press leaderBoard", "press achievments");
		Assert.Contains ("leaderboard YOUR_LEADERBOARD_ID: best 42\nachievements shown", output.ToString ());
	}

	[Fact]
	public void StatsShowTheLifetimeTotalsWithTheRateRoundedUp ()
	{
		CricketScene.Start (20, 10);
		Play ("press statsPressed");
		Assert.EndsWith ("Strike Rate: 0\nAverage: 0", Part<Text> ("statsPanel").text);
		PlayerPrefs.SetInt ("totalScore", 50);
		PlayerPrefs.SetInt ("totalBalls", 30);
		PlayerPrefs.SetInt ("totalWickets", 4);
		Play ("press statsPressed", "press moreGames");
		// 50 runs from 30 balls gives a strike rate of 166.7, shown rounded up as 167. 50 runs for
		// 4 wickets shows an average of 12.
		Assert.EndsWith ("Total Runs Scored: 50\nTotal Balls Faced: 30\nHighscore:0\nStrike Rate: 167\nAverage: 12", Part<Text> ("statsPanel").text);
		Assert.Contains ("opens https://play.google.com/store/apps/details?id=com.example.cricketgame", output.ToString ());
	}

	[Fact]
	public void TheCrowdLoops ()
	{
		CricketScene.Start (20, 10);
		Assert.Contains ("crowd loops crowd", output.ToString ());
	}

	// The rules those rest on.

	[Fact]
	public void ALandingFifteenHundredOrMoreFromTheBatLeavesABoundaryASix ()
	{
		CricketScene.Start (20, 10);
		// Landing at z 1600 is 1599 from the bat at z 1, which is at least 1500, so the boundary
		// still counts six.
		Play ("ball bat", "position 0 1 1600", "ball ground", "ball boundary");
		Assert.Contains ("flash: Six!", output.ToString ());
	}

	/// <summary>
	/// Each case lacks one condition: not landed, not played, or a vertical speed of 15. None of
	/// them counts a ball.
	/// </summary>
	[Theory]
	[InlineData ("ball bat", "velocity 0 0 5")]
	[InlineData ("ball ground", "velocity 0 0 5")]
	[InlineData ("ball bat", "ball ground", "velocity 0 15 5")]
	public void ASlowedBallCountsOnlyWhenPlayedLandedAndLow (params string[] lines)
	{
		CricketScene.Start (20, 10);
		Play (lines);
		Assert.Equal (0, PlayerPrefs.GetInt ("totalBalls"));
	}

	[Fact]
	public void OversRoundUpPastSeventeen ()
	{
		CricketScene.Start (20, 10);
		// Starting from 17.5 overs, the next ball shows 18.0.
		Part<Ball> ("ball").overs = 17.5f;
		Play ("ball bat", "ball boundary");
		Assert.Contains ("Overs           18.0(20)", Scoreboard);
	}

	[Fact]
	public void TheInningsEndsAtTheLastOver ()
	{
		// In a one-over innings, six sixes end the game at 36 runs.
		CricketScene.Start (1, 10);
		for (int ball = 0; ball < 6; ball++)
			Play ("ball bat", "ball boundary", "ball afterBoundary");
		Assert.Equal ("You scored 36 runs in 1 Overs!", Part<Text> ("pointsText").text);
	}
}
