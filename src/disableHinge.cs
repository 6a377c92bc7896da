using UnityEngine;

public class disableHinge : MonoBehaviour {
	public AudioClip stumpImpactSound;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	void OnCollisionEnter (Collision col_target)
	{
		if (col_target.gameObject.tag == "Ball"){
			
			// Removing the HingeJoint on ball contact lets this piece fall freely.
			Destroy(hingeJoint);		
		}
	}
}
