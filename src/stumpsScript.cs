/*
 * Handles a bowled dismissal in two stages. When the ball enters, OnTriggerEnter slows time to
 * 0.3, flashes a message, plays a sound, records the hit time, raises the static bailsFly flag
 * that bail1 reads, and sets pleaseDoIt. Update then measures the time since the hit. After 0.9
 * seconds it turns the view and positions the bat. After 1.5 seconds it replaces every
 * stump-tagged object with a fresh one from Resources, adds a wicket to the score, saves the
 * wicket count and resets the ball.
 */
using UnityEngine;
using GooglePlayGames.Native;
using GooglePlayGames;

public class stumpsScript : MonoBehaviour
{
	float hitTime;
	bool wicketsHit;	
	float timeElapsed;
	bool stillTrue;
	public bool dueToStumps;
	public bool pleaseDoIt;
	public static bool bailsFly;
	public bail1 baill;
	public bail1 baill2;
	public Transform batTransfrom;
	public Transform target;
	public groundScript groundS;
	public BoundaryDetectionScript boundScript;
	public Ball ballScript;
	public Scoring scoring;
	public Transform stumpsTransform;
	public Transform stump1;
	public Transform stump2;
	public Transform stump3;
	Vector3 Vel;
	Vector3 initRotation;
	Vector3 initPos;
	float xVel;
	float yVel;
	float zVel;
	public GameObject stumps_GO;
	public System.Object stumpsObj;
	public AudioClip wicketsSound;
	public bool playedOnce;
	public bool stumpsShattered;
	int totalWickets;
	// Use this for initialization
	void Start ()
	{
		totalWickets = PlayerPrefs.GetInt ("totalWickets");
		playedOnce = false;
		stumpsShattered = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The wicket total is read fresh from PlayerPrefs each frame, and the incremented value is
		// copied back to the field that OnDestroy saves.
		int totalWickets = PlayerPrefs.GetInt("totalWickets");

		timeElapsed = Time.time - hitTime;
		// Time.time is scaled, so at the 0.3 timeScale set on a hit, 0.9 game seconds is about 3
		// real seconds and 1.5 is about 5.
		if (timeElapsed > 0.9f && pleaseDoIt)
		{
			target.LookAt (new Vector3(14,100,314));
			ballScript.dueTostumps = true;
			ballScript.positionBat ();
			if (timeElapsed > 1.5f)
			{
					GameObject[] myGameObjects=GameObject.FindGameObjectsWithTag("stump");
				foreach(GameObject stump in myGameObjects)
					{
						Destroy(stump);
					}
					Instantiate(Resources.Load("stump"));
					ballScript.dueTostumps = false;
					Time.timeScale = 2.0f;
					scoring.updateScoreNow (0, 1);
					totalWickets++;
					PlayerPrefs.SetInt("totalWickets", totalWickets);
					PlayerPrefs.Save ();
					this.totalWickets = totalWickets;
					ballScript.resetBallPosition ();
					stillTrue = false;
					pleaseDoIt = false;	
			}	
		}
	}
	
	void OnTriggerEnter(Collider col_target)
	{

		if(col_target.gameObject.tag == "Ball"){
			ballScript.followBall = true;
			playedOnce = false;
			stumpsShattered = true;
			wicketsHit = true;
			ScoreFlash.Push ("Bowled!", Color.red);
			AudioSource.PlayClipAtPoint(wicketsSound, transform.position);
			Time.timeScale = 0.3f;
			hitTime = Time.time;
			bailsFly = true;

			if (wicketsHit)
			{
				stillTrue = true;
				waitAndStuff ();
				
			}
		}
	}
	void waitAndStuff()
	{
		pleaseDoIt = true;
	}
	public static void activateBails(){

	}
	void OnDestroy(){
		PlayerPrefs.SetInt ("totalWickets", totalWickets);
		PlayerPrefs.Save ();
	}
	void OnApplicationQuit(){
		PlayerPrefs.Save ();
			}

	
}
