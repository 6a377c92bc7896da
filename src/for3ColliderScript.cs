using UnityEngine;

public class for3ColliderScript : MonoBehaviour {

	public Ball ballScript;
	public bool threeCrossed;
	// Use this for initialization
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
			threeCrossed = true;
		}
	}
}
