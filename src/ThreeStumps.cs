using UnityEngine;

/// <summary>
/// This is an empty MonoBehaviour, so attaching it adds no behaviour.
/// </summary>
public class ThreeStumps : MonoBehaviour {
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
