// The start: does the engine's part for the game's scripts on the stand-in engine. It stores the innings'
// overs and wickets, builds the scene (CricketScene, which the tests load too), then turns each line typed
// on standard input into the physics or touch event the engine would deliver and runs a frame.
// Usage: dotnet run --project example -- OVERS WICKETS
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Start stores the two numbers as prefs, builds the scene and runs one frame. A missing argument
// throws IndexOutOfRangeException and a non-integer throws FormatException, both before any scene
// exists.
CricketScene.Start (int.Parse (args[0]), int.Parse (args[1]));
for (string line; Engine.running && (line = Console.ReadLine ()) != null;)
	CricketScene.Play (line);
// If the game already quit, the scene is empty by now, so no script gets OnApplicationQuit or
// OnDestroy a second time.
Engine.End ();

public static class CricketScene
{
	// Stores the innings as the game's menu would, then builds the scene and runs its first frame.
	public static void Start (int overs, int wickets)
	{
		// The innings is stored before the build because the scripts read it with GetInt in Start,
		// and GetInt throws while a component is being constructed.
		PlayerPrefs.SetInt ("MaxOvers", overs);
		PlayerPrefs.SetInt ("MaxWickets", wickets);
		// Load destroys any earlier scene and pending Invokes, then keeps Build, so
		// Application.LoadLevel rebuilds this same scene on a restart.
		Engine.Load (Build);
		// In this first frame every script's Start runs before any Update.
		Engine.Frame ();
	}

	/// <summary>
	/// Every part is at height 1 and is placed along z only, so distances in the game are z
	/// differences, for example ball at 20 and bat at 1.
	/// </summary>
	static T Part<T> (string name, float z = 0) where T : Component, new ()
	{
		GameObject part = new GameObject (name);
		part.transform.position = new Vector3 (0, 1, z);
		return part.AddComponent<T> ();
	}

	// The scene: each part with its scripts, components and public fields wired.
	public static void Build ()
	{
		// Ball.Start records this z of 20 as the spot each delivery is reset to, which the tests
		// check. The "Ball" tag is what Bat.OnCollisionEnter matches.
		Rigidbody ballBody = Part<Rigidbody> ("ball", 20);
		ballBody.gameObject.tag = "Ball";
		Ball ball = ballBody.gameObject.AddComponent<Ball> ();
		Bat bat = Part<Bat> ("bat", 1);
		Transform camera = Part<Transform> ("camera", -10);
		groundScript ground = Part<groundScript> ("ground");
		PitchCollider pitch = Part<PitchCollider> ("pitch");
		for1Collider run1 = Part<for1Collider> ("run1");
		for2ColliderScript run2 = Part<for2ColliderScript> ("run2");
		for3ColliderScript run3 = Part<for3ColliderScript> ("run3");
		sixColliderScript boundary = Part<sixColliderScript> ("boundary");
		afterBoundaryScript afterBoundary = Part<afterBoundaryScript> ("afterBoundary");
		stumpsScript stumps = Part<stumpsScript> ("stumps");
		Scoring scoring = Part<Scoring> ("scoring");
		AudioSource crowdSource = Part<AudioSource> ("crowd");
		BoundaryDetectionScript crowd = crowdSource.gameObject.AddComponent<BoundaryDetectionScript> ();
		Animator overUpPanel = Part<Animator> ("overUpPanel");
		OverUpScript overup = overUpPanel.gameObject.AddComponent<OverUpScript> ();
		Animator pausePanel = Part<Animator> ("pausePanel");
		UISlideIn slide = pausePanel.gameObject.AddComponent<UISlideIn> ();
		Animator gameOverPanel = Part<Animator> ("gameOverPanel");
		Text statsText = Part<Text> ("statsPanel");
		Part<StartAppBackPlugin> ("backPlugin");

		ball.scoreText = Part<Text> ("scoreboard");
		ball.levelText = Part<Text> ("levelText");
		ball.batTransform = bat.transform;
		ball.stumps = stumps.transform;
		ball.target = camera;
		ball.scoring = scoring;
		ball.groundS = ground;
		ball.boundScript = crowd;
		ground.ballScript = run1.ballScript = run2.ballScript = run3.ballScript = ball;
		pitch.wicketsSound = new AudioClip ("bounce");
		pitch.batScript = bat;
		pitch.ground = ground;

		// The assignment's value is the clip, so the source and bgMusic share one clip. It is set
		// at build time, before any Start, because the loop setter prints clip.name.
		crowdSource.clip = crowdSource.gameObject.AddComponent<bgMusic> ().bgCrowd = new AudioClip ("crowd");
		crowd.cheers = new AudioClip ("cheers");

		boundary.ballScript = afterBoundary.ballScript = stumps.ballScript = scoring.ballScript = slide.ballScript = ball;
		boundary.target = afterBoundary.target = stumps.target = scoring.target = camera;
		boundary.groundS = stumps.groundS = scoring.groundS = ground;
		boundary.batScript = boundary.batTransform = scoring.batTransfrom = bat;
		boundary.forOne = scoring.forOne = run1;
		boundary.forTwo = scoring.forTwo = run2;
		boundary.forThree = scoring.forThree = run3;
		boundary.scoring = stumps.scoring = slide.scoring = scoring;
		afterBoundary.sixCollider = scoring.forSix = boundary;

		stumps.batTransfrom = bat.transform;
		stumps.boundScript = crowd;
		stumps.stumpsTransform = stumps.transform;
		stumps.stumps_GO = stumps.gameObject;
		stumps.wicketsSound = new AudioClip ("wicket");
		// Each stump is tagged "stump" and carries a HingeJoint, so a hit can remove one joint and
		// leave the other two.
		Transform[] pieces = new Transform[3];
		for (int i = 0; i < 3; i++) {
			disableHinge piece = Part<disableHinge> ("stump" + (i + 1));
			piece.gameObject.tag = "stump";
			piece.gameObject.AddComponent<HingeJoint> ();
			pieces[i] = piece.transform;
		}
		stumps.stump1 = pieces[0];
		stumps.stump2 = pieces[1];
		stumps.stump3 = pieces[2];
		GameObject bailOne = Part<Rigidbody> ("bail1").gameObject, bailTwo = Part<Rigidbody> ("bail2").gameObject;
		stumps.baill = bailOne.AddComponent<bail1> ();
		stumps.baill2 = bailTwo.AddComponent<bail1> ();
		// Both bails hold the same pair of objects in other and other2.
		stumps.baill.other = stumps.baill2.other = bailOne;
		stumps.baill.other2 = stumps.baill2.other2 = bailTwo;

		scoring.GOScript = gameOverPanel.gameObject.AddComponent<GameOverScript> ();
		scoring.PointsScore = Part<Text> ("pointsText");
		scoring.overup = slide.overup = overup;
		overup.UI = slide;
		overup.Overuptext = overUpPanel.gameObject.AddComponent<Text> ();
		Part<pauseButtonScript> ("pauseButton").uiSlide = slide;
		statsText.gameObject.AddComponent<statsAppear> ().stats = statsText;
	}

	/// <summary>
	/// Invariant culture makes "0.5" parse the same on every machine locale.
	/// </summary>
	static float Number (string word) => float.Parse (word, CultureInfo.InvariantCulture);

	// One typed line: the event it stands for, then a frame. A line it does not know prints an error.
	public static void Play (string line)
	{
		// An empty or blank line gives no words, so FirstOrDefault is null and the line falls to
		// the unknown case.
		string[] word = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		// The ball is looked up on each line because a restart replaces every object.
		GameObject ball = GameObject.Find ("ball");
		try {
			switch (word.FirstOrDefault ()) {
			case "ball":
				GameObject other = GameObject.Find (word[1]) ?? throw new ArgumentException ("no object " + word[1]);
				Collider collider = new Collider { gameObject = ball };
				// Every script on the named object gets all three messages. Send skips any script
				// without the method, so the bat reacts only to the collision, and it also skips a
				// script that an earlier message destroyed.
				foreach (MonoBehaviour script in Engine.Scripts ().Where (s => s.gameObject == other)) {
					Engine.Send (script, "OnCollisionEnter", new Collision { gameObject = ball });
					Engine.Send (script, "OnTriggerEnter", collider);
					Engine.Send (script, "OnTriggerExit", collider);
				}
				break;
			case "velocity":
				ball.rigidbody.velocity = new Vector3 (Number (word[1]), Number (word[2]), Number (word[3]));
				break;
			case "position":
				ball.transform.position = new Vector3 (Number (word[1]), Number (word[2]), Number (word[3]));
				break;
			case "wait":
				// Wait runs round(seconds / 0.02) frames, for example 6.1 gives 305 frames. Each
				// frame adds 0.02 × timeScale to Time.time, so under a 0.01 time scale a wait
				// moves the game's time very little. No extra frame follows.
				Engine.Run (Number (word[1]));
				return;
			case "press":
				// The first script in scene order with a public method of that name is called. If
				// no script has one, First throws, and the catch below prints the error.
				Engine.Send (Engine.Scripts ().First (s => s.GetType ().GetMethod (word[1]) != null), word[1]);
				break;
			case "back":
				// Escape is held for one frame and then released in the next. This lets GetKey and
				// GetKeyUp each see it once, and clearing the sets stops it from repeating.
				Input.held.Add (KeyCode.Escape);
				Engine.Frame ();
				Input.held.Clear ();
				Input.released.Add (KeyCode.Escape);
				Engine.Frame ();
				Input.released.Clear ();
				return;
			default:
				Console.WriteLine ("unknown line: " + line);
				return;
			}
			// One frame follows each event so that scripts react to it in Update and due Invokes
			// run.
			Engine.Frame ();
		} catch (Exception e) {
			// GetBaseException unwraps the reflection wrapper from method.Invoke, so the script's
			// own message is printed.
			Console.WriteLine ("error in '" + line + "': " + e.GetBaseException ().Message);
		}
	}
}
