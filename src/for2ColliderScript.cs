using UnityEngine;

public class for2ColliderScript : MonoBehaviour {
	public Ball ballScript;
	public bool twoCrossed;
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
			twoCrossed = true;
		}
	}
}
