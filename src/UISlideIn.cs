/*
 * Drives the pause menu and its buttons. While pauseActive is set, each frame sets the animator's
 * pause flag and slows time to 0.01. pauseNow sets that flag, from the pause button or from
 * Android's Escape key, and ResumeButton clears it. Start must run before the buttons are used: it
 * caches the Animator and activates the Play Games platform that leaderBoard casts Social.Active
 * to. The other handlers reload the current level, show the Play Games leaderboard or
 * achievements, or show an ad and then save PlayerPrefs and quit.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;

public class UISlideIn : MonoBehaviour {

	Animator animator;
	float prevTimeScale;

	public Scoring scoring;
	public Ball ballScript;
	public bool resumed;
	public OverUpScript overup;
	bool pauseActive;
	// Use this for initialization
	void Start ()
	{
		animator = GetComponent<Animator>();
		PlayGamesPlatform.Activate ();
		StartApp.StartAppWrapper.loadAd ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (pauseActive)
		{
			prevTimeScale = Time.timeScale;
			animator.SetBool("pause", true);
			animator.SetBool("resume", false);
			Time.timeScale = 0.01f;
			return;
		}
		if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKey(KeyCode.Escape))
            {
					pauseNow();
                    if (pauseActive)
                    {
                        prevTimeScale = Time.timeScale;
                        animator.SetBool("pause", true);
                        animator.SetBool("resume", false);
                        Time.timeScale = 0.01f;
                    }

            }
        }
	}
		public void pauseNow(){
		print ("Inside Pausenow!");
		pauseActive = true; 
	}
	public void leaderBoard(){
		int score = PlayerPrefs.GetInt ("highscore");
		Social.ReportScore(score, "YOUR_LEADERBOARD_ID", (bool success) => {  
		});  
		((PlayGamesPlatform) Social.Active).ShowLeaderboardUI ("YOUR_LEADERBOARD_ID");
	}
	public void achievments(){

		Social.ShowAchievementsUI ();
	}
	
	public void ResumeButton()
	{
		animator.SetBool("pause", false);
		animator.SetBool("resume", true);
		resumed = true;
		overup.oversUp = false;
		overup.SlideOutOver ();
		// Invoke runs on scaled time, and timeScale is still 0.01 here, so this 0.01-second delay
		// lasts about one real second before waitTillResume raises the scale to 3.0.
		Invoke ("waitTillResume", 0.01f);
		pauseActive = false;
	}
	
	public void RestartButton()
	{
		Application.LoadLevel(Application.loadedLevel);
	}
	
	public void ExitButton()
	{
		StartApp.StartAppWrapper.showAd();
		StartApp.StartAppWrapper.loadAd();
		Invoke ("quitNow", 0.01f);
	}
	private void everythingSaved(){

	}
	public void waitTillResume(){

		Time.timeScale = 3.0f;
	}
	private void quitNow(){
		PlayerPrefs.Save ();
		Application.Quit();
	}
}
