using UnityEngine;
using UnityEngine.UI;

public class statsAppear : MonoBehaviour {

	// Use this for initialization
	public Text stats;
	
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	public void statsPressed(){
		int  totalSixes = PlayerPrefs.GetInt ("totalSixes");
		int totalFours = PlayerPrefs.GetInt ("totalFours");
		int totalWickets = PlayerPrefs.GetInt ("totalWickets");
		int highScore = PlayerPrefs.GetInt ("highscore");
		int totalScore = PlayerPrefs.GetInt ("totalScore");
		int totalBalls = PlayerPrefs.GetInt ("totalBalls");
		// Runs per 100 balls, rounded up: 50 runs off 30 balls gives 166.7, shown as 167. With no
		// balls faced the rate shows 0.
		float strikeRate = totalBalls != 0 ? Mathf.CeilToInt(totalScore*100f/totalBalls) : 0; 
		// Runs per wicket, truncated. It shows 0 before the first wicket falls.
		int average = totalWickets != 0 ? totalScore/totalWickets : 0;
		stats.text = "Total Sixes: " + totalSixes + "\nTotal Fours: " + totalFours +"\nTotal Wickets fallen: " + totalWickets + "\nTotal Runs Scored: " + totalScore + "\nTotal Balls Faced: " + totalBalls + "\nHighscore:" + highScore +  "\nStrike Rate: " + strikeRate + "\nAverage: " + average;
	}
	public void moreGames(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.cricketgame");
	}
}
