/*
 * Boundary trigger that scores the ball when it leaves after being played. It scores a six if
 * groundScript has recorded no bounce, and otherwise a four unless a six was already scored. Each
 * branch updates the score, flashes a message, stops the camera following the ball, turns the view
 * to a fixed point, clears the three run-line flags and saves running totals. Only the four branch
 * schedules its own ball reset.
 */
using UnityEngine;
using System.Collections;

public class sixColliderScript : MonoBehaviour {
	public Ball ballScript;
	public groundScript groundS;
	public Bat batScript;
	public bool sixScored;
	public bool fourScored;
	public bool dueToSix;
	public bool dueToFour;
	public for1Collider forOne;
	public for2ColliderScript forTwo;
	public for3ColliderScript forThree;
	public Transform target;
	public Bat batTransform;
	public Scoring scoring;
	int totalSixes;
	int totalFours;
	int totalScore;
	// Use this for initialization
	void Start () 
	{
		totalSixes = PlayerPrefs.GetInt ("totalSixes");
		totalFours = PlayerPrefs.GetInt ("totalFours");
		totalScore = PlayerPrefs.GetInt ("totalScore");
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	void OnTriggerExit(Collider other)
	{
		// Totals are re-read from PlayerPrefs on every exit, so these locals, not the fields
		// filled in Start, are incremented and saved, and both branches write all three keys.
		int  totalSixes = PlayerPrefs.GetInt ("totalSixes");
		int totalFours = PlayerPrefs.GetInt ("totalFours");
		int totalScore = PlayerPrefs.GetInt ("totalScore");
		if (other.gameObject.tag == "Ball" && Bat.ballPlayed)
		{
			if (!groundS.bounced)
			{
				sixScored = true;
				scoring.updateScoreNow (6,0);
				totalSixes++;
				ScoreFlash.Push ("Six!", Color.green);
				totalScore = totalScore + 6;
				ballScript.followBall = false;
				ballScript.boundScript.playCheers ();
				ballScript.boundScript.playCheers ();
				target.LookAt (new Vector3(14,100,314));
				ballScript.positionBat ();
				ballScript.checkForRuns = false;
				ballScript.doneCheckingCatch = true;
				dueToSix = true;
				forThree.threeCrossed = false;
				forOne.oneCrossed = false;
				forTwo.twoCrossed = false;
				PlayerPrefs.SetInt ("totalSixes", totalSixes);
				PlayerPrefs.SetInt ("totalFours", totalFours);
				PlayerPrefs.SetInt ("totalScore", totalScore);
				PlayerPrefs.Save ();

			} else if (!sixScored) 
			{
				fourScored = true;
				scoring.updateScoreNow (4,0);
				totalFours++;
				totalScore = totalScore + 4;
				ScoreFlash.Push ("Four!", Color.green);
				ballScript.followBall = false;
				ballScript.boundScript.playCheers ();
				target.LookAt (new Vector3(14,100,314));
				ballScript.positionBat ();
				ballScript.checkForRuns = false;
				ballScript.doneCheckingCatch = true;
				forThree.threeCrossed = false;
				forOne.oneCrossed = false;
				forTwo.twoCrossed = false;
				dueToFour = true;
				// callResetPos waits 2.5 scaled seconds and then callReset waits 5 more, so at
				// timeScale 1 the ball resets about 7.5 seconds after a four.
				Invoke ("callResetPos", 2.5f);
				PlayerPrefs.SetInt ("totalSixes", totalSixes);
				PlayerPrefs.SetInt ("totalFours", totalFours);
				PlayerPrefs.SetInt ("totalScore", totalScore);
				PlayerPrefs.Save ();
			}

		}
		
	}
	IEnumerator MyCoroutine() {      
		yield return new WaitForSeconds (3.0f);                   
	}
	void callResetPos(){
		Invoke ("callReset", 5.0f);

	}
	void OnDestroy(){
	}
	public void callReset(){

		ballScript.resetBallPosition ();	
	}
}
