using UnityEngine;

public class groundScript : MonoBehaviour {
	public bool bounced;
	public Ball ballScript;
	// Use this for initialization
	void Start () 
	{
		bounced = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	void OnCollisionEnter(Collision target)
	{
		// Only a ball with distanceFromBat under 1500 counts as bounced. This is what turns a
		// boundary into a four instead of a six.
		if (target.gameObject.tag == "Ball"&& ballScript.distanceFromBat < 1500)
		{
			bounced = true;
			ballScript.checkForRuns = true;
		}
	}
}
