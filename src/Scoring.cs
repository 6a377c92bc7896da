/*
 * Scores each delivery in a batting game and keeps the scoreboard, bowling level and saved totals
 * up to date. Each frame Update waits until the played ball has slowed, then reads crossing flags
 * that other collider scripts set, to award one, two or three runs or a dot ball. Every award goes
 * through updateScoreNow, which changes score, wickets and overs on the Ball script, writes totals
 * to PlayerPrefs, redraws the text and may end the game. The scoreUpdated flag gates that method,
 * so one ball is counted once, and this class only ever sets it to true.
 */
using UnityEngine;
using UnityEngine.UI;

public class Scoring : MonoBehaviour {

	/// <summary>
	/// Public fields on a MonoBehaviour are serialized, so these references are expected to be
	/// wired in the Inspector; Start and Update use them without null checks.
	/// </summary>
	public Ball ballScript;
	public Transform target;
	public Bat batTransfrom;

	public for1Collider forOne;
	public for2ColliderScript forTwo;
	public for3ColliderScript forThree;
	public sixColliderScript forSix;
	public groundScript groundS;
	public GameOverScript GOScript;

	/// <summary>
	/// Once true, updateScoreNow skips its whole body, so whatever starts the next ball has to
	/// clear it before that ball can score.
	/// </summary>
	public bool scoreUpdated;
	public Text PointsScore;
	public Text TotScore;
	public OverUpScript overup;

	public int maxOvers, maxWickets;
	private int highscore;
	private int totalScore;
	private int totalBalls;
	public bool firstTime;

	/// <summary>
	/// Loads saved values, clears every crossing flag left from earlier play and draws the first
	/// scoreboard.
	/// </summary>
	void Start () {
		// GetInt returns 0 for a key that has never been saved, so a first run starts from zero.
		highscore = PlayerPrefs.GetInt ("highscore");
		totalScore = PlayerPrefs.GetInt ("totalScore");
		totalBalls = PlayerPrefs.GetInt ("totalBalls");
		forThree.threeCrossed = false;
		forTwo.twoCrossed = false;
		forOne.oneCrossed = false;
		forSix.sixScored = false;
		forSix.fourScored = false;

		maxOvers = PlayerPrefs.GetInt ("MaxOvers");
		maxWickets = PlayerPrefs.GetInt ("MaxWickets");

		// Wickets left is maxWickets minus wickets fallen; for example 10 allowed and 3 down shows
		// 7.
		ballScript.scoreText.text = "Score           "+ ballScript.score + "/" + ballScript.wickets
		+ "\nOvers           "+ ballScript.overs.ToString("F1") + "(" + maxOvers+ ")"
		+ "\nHighscore       " + highscore
		+ "\nWickets left     " + (maxWickets - (ballScript.wickets));


		maxOvers = PlayerPrefs.GetInt ("MaxOvers");
		maxWickets = PlayerPrefs.GetInt ("MaxWickets");
		firstTime = true;

	}
	
	/// <summary>
	/// Two speed gates run in order. For example, at horzSpeed 15 only the first block runs and the
	/// camera target keeps tracking. Below 13 the ball is stopped and the run count is settled.
	/// </summary>
	void Update () {
		int myTotalScore = PlayerPrefs.GetInt ("totalScore");
		int myTotalBalls = PlayerPrefs.GetInt ("totalBalls;");

		// These conditions also require that the ball was played, runs are still being checked,
		// there was no dismissal and no four.
		if (ballScript.horzSpeed < 18f && Bat.ballPlayed && ballScript.checkForRuns && !ballScript.thatsOut && !forSix.fourScored){
			target.LookAt(new Vector3(14f,100,314f));
			ballScript.positionBat();
		}
		if (ballScript.horzSpeed < 13.0f && Bat.ballPlayed && ballScript.checkForRuns && !ballScript.thatsOut && !forSix.fourScored) {
			ballScript.rb.velocity = Vector3.zero;

			// The branches test the crossing flags from highest to lowest. For example, one and
			// two crossed with three not crossed gives 2 runs.
			if (forOne.oneCrossed && forTwo.twoCrossed && forThree.threeCrossed && !forSix.sixScored && !forSix.fourScored) {
				updateScoreNow(3, 0);
				myTotalScore+= 3;
				ScoreFlash.Push("3 Runs");
				PlayerPrefs.SetInt ("totalScore", myTotalScore);
				// Clearing checkForRuns and Bat.ballPlayed makes the outer condition false on
				// later frames, so the award happens once.
				ballScript.checkForRuns = false;
				ballScript.doneCheckingCatch = true;
				// Invoke calls the method by its string name after 6 seconds, so renaming
				// callReset stops the reset without any compile error.
				Invoke ("callReset",6f);
				forThree.threeCrossed = false;
				forOne.oneCrossed = false;
				forTwo.twoCrossed = false;
				Bat.ballPlayed = false;
				ballScript.followBall = false;
			}
			else if (forOne.oneCrossed && forTwo.twoCrossed  && !forThree.threeCrossed && !forSix.sixScored  && !forSix.fourScored) {
				updateScoreNow (2, 0);
				myTotalScore+= 2;
				ScoreFlash.Push("2 Runs");
				PlayerPrefs.SetInt ("totalScore", myTotalScore);
				ballScript.checkForRuns = false;
				ballScript.doneCheckingCatch = true;
				Invoke ("callReset",6f);
				forThree.threeCrossed = false;
				forOne.oneCrossed = false;
				forTwo.twoCrossed = false;
				Bat.ballPlayed = false;
				ballScript.followBall = false;
			} 
			else if (forOne.oneCrossed && !forTwo.twoCrossed && !forThree.threeCrossed && !forSix.sixScored  && !forSix.fourScored) {
				updateScoreNow(1, 0);
				myTotalScore++;
				ScoreFlash.Push("Single taken");
				PlayerPrefs.SetInt ("totalScore", myTotalScore);
				ballScript.checkForRuns = false;
				ballScript.doneCheckingCatch = true;
				Invoke ("callReset",6f);
				forThree.threeCrossed = false;
				forOne.oneCrossed = false;
				forTwo.twoCrossed = false;
				Bat.ballPlayed = false;
				ballScript.followBall = false;
			} 
			else {
				// No crease was crossed, or a six or four flag was set. Run checking stops in
				// every case.
				ballScript.checkForRuns = false;
				ballScript.doneCheckingCatch = true;
				Bat.ballPlayed = false;

				// When no crease was crossed, a ball only counts as a dot ball if it bounced
				// and its vertical speed is under 12. Otherwise nothing is added here.
				if (groundS.bounced && ballScript.verSpeed < 12.0f) {
					Bat.ballPlayed = false;
					updateScoreNow (0, 0);
					Bat.ballPlayed = false;
					ballScript.followBall = false;
					if (!forSix.fourScored) {
						Invoke ("callReset",6f);
					}
				} 
			}
		}
		// The six flag is cleared at the end of every Update, so the run checks only see a six
		// flag that was set since the previous frame.
		forSix.sixScored = false;
	}
	/// <summary>
	/// Adds runs and wickets and one ball to the overs, then saves counters, refreshes the text,
	/// picks the level and checks for game over. The locals read here hide the fields of the same
	/// names.
	/// </summary>
	public void updateScoreNow(int runs, int wicketFallen){
		int highscore = PlayerPrefs.GetInt ("highscore");
		int totalBalls = PlayerPrefs.GetInt ("totalBalls");
		int totalScore = PlayerPrefs.GetInt ("totalScore");
		if (!scoreUpdated) {

			forSix.fourScored = false;

			ballScript.score = ballScript.score + runs;
			ballScript.wickets = ballScript.wickets + wicketFallen;
			ballScript.overs = ballScript.overs + 0.1f;
			PlayerPrefs.SetInt ("totalScore", totalScore);
			totalBalls++;
			PlayerPrefs.SetInt ("totalBalls", totalBalls);
			PlayerPrefs.Save ();
			if (ballScript.score > highscore) {
				highscore = ballScript.score;
				PlayerPrefs.SetInt ("highscore", highscore);
				PlayerPrefs.Save ();
			}
			// Overs are stored as a float that grows by 0.1 per ball, so the sixth ball of an over
			// gives x.6. This range check rounds it up to the next whole over, for example 0.5 +
			// 0.1 = 0.6 becomes 1.0. The 0.51 lower bound leaves room for float drift. The range
			// covers all 20 overs.
			if ((ballScript.overs < 1.0f && ballScript.overs > .51f)
			    || (ballScript.overs < 2.0f && ballScript.overs > 1.51f)
			    || (ballScript.overs < 3.0f && ballScript.overs > 2.51f)
			    || (ballScript.overs < 4.0f && ballScript.overs > 3.51f)
			    || (ballScript.overs < 5.0f && ballScript.overs > 4.51f)
			    || (ballScript.overs < 6.0f && ballScript.overs > 5.51f)
			    || (ballScript.overs < 7.0f && ballScript.overs > 6.51f)
			    || (ballScript.overs < 8.0f && ballScript.overs > 7.51f)
			    || (ballScript.overs < 9.0f && ballScript.overs > 8.51f)
			    || (ballScript.overs < 10.0f && ballScript.overs > 9.51f)
			    || (ballScript.overs < 11.0f && ballScript.overs > 10.51f)
			    || (ballScript.overs < 12.0f && ballScript.overs > 11.51f)
			    || (ballScript.overs < 13.0f && ballScript.overs > 12.51f)
			    || (ballScript.overs < 14.0f && ballScript.overs > 13.51f)
			    || (ballScript.overs < 15.0f && ballScript.overs > 14.51f)
			    || (ballScript.overs < 16.0f && ballScript.overs > 15.51f)
			    || (ballScript.overs < 17.0f && ballScript.overs > 16.51f)
			    || (ballScript.overs < 18.0f && ballScript.overs > 17.51f)
			    || (ballScript.overs < 19.0f && ballScript.overs > 18.51f)
			    || (ballScript.overs < 20.0f && ballScript.overs > 19.51f)) {
				// Ceil turns a value such as 2.6 into 3.0, which is what lets the exact
				// comparisons below match.
				ballScript.overs = Mathf.Ceil (ballScript.overs);
			}

			ballScript.scoreText.text = "Score           "+ ballScript.score + "/" + ballScript.wickets
				+ "\nOvers           " + ballScript.overs.ToString("F1") +"("
				+ maxOvers+ ")" + "\nHighscore       " + highscore +
					"\nWickets left    " + (maxWickets - ballScript.wickets);
			// After rounding, a completed over is an exact whole number. OverUp gets that number
			// as an int. Values above 20 never match.
			if (ballScript.overs == 1 || ballScript.overs == 2 || ballScript.overs == 3 || ballScript.overs == 4
			    || ballScript.overs == 5 || ballScript.overs == 6 || ballScript.overs == 7 || ballScript.overs == 8
			    || ballScript.overs == 9 || ballScript.overs == 10 || ballScript.overs == 11 || ballScript.overs == 12
			    || ballScript.overs == 13 || ballScript.overs == 14 || ballScript.overs == 15 || ballScript.overs == 16
			    || ballScript.overs == 17 || ballScript.overs == 18 || ballScript.overs == 19
			    || ballScript.overs == 20) {
				overup.OverUp (Mathf.RoundToInt (ballScript.overs));
			}
			scoreUpdated = true;
			// Overs from 3 up to but not including 4 set randomOver. The branches for overs 0 to 3
			// below all require randomOver to be false.
			if ((ballScript.overs < 4) && (ballScript.overs >= 3)) {
				ballScript.randomOver = true;
				print ("random over set to true");
				ballScript.inSwingOver = false;
				ballScript.normalOver = false;
				ballScript.outSwingOver = false;
				ballScript.speedyOver = false;
				ballScript.levelText.text = "Level 4 \nUnreadable Akram";
			}
			// The level follows the over range: 0 to 1 gives no swing, 1 to 2 inswing, 2 to 3
			// outswing, and 4 to 5 pace. For example, overs 2.0 selects Level 3. From 5 overs on,
			// no branch matches and the previous level stays.
			if ((ballScript.overs < 1) && (ballScript.overs >= 0) && !ballScript.randomOver && !ballScript.randomOver) {
				ballScript.normalOver = true;
				ballScript.inSwingOver = false;
				ballScript.outSwingOver = false;
				ballScript.randomOver = false;
				ballScript.speedyOver = false;
				ballScript.levelText.text = "Level 1 \nNo Swing";
			} else if ((ballScript.overs < 2) && (ballScript.overs >= 1) && !ballScript.randomOver) {
				ballScript.inSwingOver = true;
				ballScript.normalOver = false;
				ballScript.outSwingOver = false;
				ballScript.randomOver = false;
				ballScript.speedyOver = false;
				ballScript.levelText.text = "Level 2 \nInswing Bond";
			} else if ((ballScript.overs < 3) && (ballScript.overs >= 2) && !ballScript.randomOver) {
				ballScript.outSwingOver = true;
				ballScript.inSwingOver = false;
				ballScript.normalOver = false;
				ballScript.randomOver = false;
				ballScript.speedyOver = false;
				ballScript.levelText.text = "Level 3 \nJimmy Outswing";
			} else if ((ballScript.overs < 5) && (ballScript.overs >= 4)) {
				ballScript.speedyOver = true;
				ballScript.inSwingOver = false;
				ballScript.normalOver = false;
				ballScript.outSwingOver = false;
				ballScript.randomOver = false;
				ballScript.levelText.text = "Level 5 \nPace Variation";
			}		
			// The game ends when the overs reach maxOvers or when the wickets reach maxWickets.
			// For example, with 10 allowed, wickets 10 is greater than 9 and ends it.
			if (ballScript.overs >= maxOvers || ballScript.wickets > maxWickets - 1) {
				PointsScore.text = "You scored "+ ballScript.score + " runs in " + ballScript.overs + " Overs!";
				GOScript.gameOver ();
			}
		}

	}


	/// <summary>
	/// Writes the value only when the key already exists, so a key that was never saved stays
	/// unset. Save runs either way.
	/// </summary>
	private void SetHighscore(int myhighscore)
	{
		string key = "highscore";

		if(PlayerPrefs.HasKey(key))
		{
			if(PlayerPrefs.GetInt(key) <= myhighscore) //this means that the value we are trying to set IS better than the highscore, so it can be set and saved
			{
				PlayerPrefs.SetInt(key, myhighscore); //this will override the previous highscore since it already exists
			}
			else
			{
				PlayerPrefs.SetInt(key, myhighscore); //this will override the previous highscore since it already exists
			}
		}

		PlayerPrefs.Save(); //saves the values to disk	
	}

	void OnDestroy()
	{
	}

	/// <summary>
	/// Flushes pending PlayerPrefs writes when the app quits.
	/// </summary>
	void OnApplicationQuit()
	{
		PlayerPrefs.Save();
	} 

	/// <summary>
	/// The target of the delayed Invoke calls above, which puts the ball back to its start
	/// position.
	/// </summary>
	public void callReset(){
		ballScript.resetBallPosition ();
	}
}
