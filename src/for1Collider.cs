using UnityEngine;

public class for1Collider : MonoBehaviour {

	// Use this for initialization
	public Ball ballScript;
	public bool oneCrossed;
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	void OnTriggerExit(Collider other)
	{
		if(other.gameObject.tag == "Ball")
		{
			// Stays set until sixColliderScript clears it when a boundary is scored.
			oneCrossed = true;
		}
	}
}
