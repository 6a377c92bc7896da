using UnityEngine;

public class Bat : MonoBehaviour {

	// Set when the ball touches the bat, and cleared for the next delivery.
	public static bool ballPlayed;

	void OnCollisionEnter (Collision col_target)
	{
		if (col_target.gameObject.tag == "Ball")
		{
			ballPlayed = true;
		}
	}
}
