/*
 * Keeps the two bail rigidbodies kinematic until stumpsScript raises its static bailsFly flag.
 * Update then hands them to physics and clears the flag, so only the first Update to see it acts
 * on it.
 */
using UnityEngine;

public class bail1 : MonoBehaviour {
	public GameObject other;
	public GameObject other2;
	public bool yeahOK;
	// Use this for initialization
	void Start () 
	{
		other.rigidbody.isKinematic = true;
		other2.rigidbody.isKinematic = true;
	}
	
	// Update is called once per frame
	void Update () {
		if(stumpsScript.bailsFly)
		{
			other.rigidbody.isKinematic = false;
			other2.rigidbody.isKinematic = false;
			stumpsScript.bailsFly = false;
		}
	
	}
	public void addRB()
	{	other.rigidbody.isKinematic = false;
		other2.rigidbody.isKinematic = false;
	}
}
