using UnityEngine;

public class afterBoundaryScript : MonoBehaviour {

	public Ball ballScript;
	public Transform target;
	public sixColliderScript sixCollider;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	/// <summary>
	/// A played ball leaving this trigger without a four resets the ball and marks the reset as due
	/// to a six.
	/// </summary>
	void OnTriggerExit(Collider other) {

		if(other.gameObject.tag == "Ball" && Bat.ballPlayed && !sixCollider.fourScored)		{
			sixCollider.dueToSix = true;
			ballScript.resetBallPosition ();
			sixCollider.sixScored = false;		
		}	
	}
}
