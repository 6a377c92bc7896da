using UnityEngine;
using UnityEngine.UI;

public class Ball : MonoBehaviour {

	public int score, wickets;
	public float overs;
	public Text scoreText;
	public Text levelText;

	public Rigidbody rb;
	public float horzSpeed, verSpeed, distanceFromBat;

	// Per-delivery flags, cleared by resetBallPosition.
	public bool checkForRuns, thatsOut, doneCheckingCatch, dueTostumps, followBall;
	// The over's bowling, set by Scoring with the level.
	public bool normalOver, inSwingOver, outSwingOver, randomOver, speedyOver;

	public BoundaryDetectionScript boundScript;
	public Scoring scoring;
	public groundScript groundS;
	public Transform batTransform;
	public Transform stumps;
	public Transform target;
	Vector3 startPos;
	Vector3 batStartPos;

	void Start ()
	{
		rb = GetComponent<Rigidbody>();
		startPos = transform.position;
		batStartPos = batTransform.position;
		resetBallPosition ();
	}

	void Update ()
	{
		horzSpeed = new Vector3 (rb.velocity.x, 0, rb.velocity.z).magnitude;
		verSpeed = Mathf.Abs (rb.velocity.y);
		distanceFromBat = Vector3.Distance (transform.position, batTransform.position);
		if (followBall)
		{
			target.LookAt (transform.position);
		}
	}

	public void positionBat ()
	{
		batTransform.position = batStartPos;
	}

	/// <summary>
	/// Ends the delivery and bowls the next: what stays set until cleared is cleared here, so the next
	/// ball is counted.
	/// </summary>
	public void resetBallPosition ()
	{
		transform.position = startPos;
		scoring.scoreUpdated = false;
		groundS.bounced = false;
		Bat.ballPlayed = false;
		checkForRuns = false;
		thatsOut = false;
		doneCheckingCatch = false;
		dueTostumps = false;
		followBall = false;

		// Swing moves the ball sideways; the pace always stays above the 18 at which Scoring settles runs.
		float swing = 0f;
		int pace = 30;
		if (inSwingOver)
			swing = 3f;
		else if (outSwingOver)
			swing = -3f;
		else if (randomOver)
			swing = Random.Range (-1, 2) * 3f;
		else if (speedyOver)
			pace = Random.Range (20, 41);
		rb.velocity = (stumps.position - startPos).normalized * pace + new Vector3 (swing, 0, 0);
	}
}
