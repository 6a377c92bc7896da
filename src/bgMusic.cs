using UnityEngine;

public class bgMusic : MonoBehaviour {
	
	public AudioClip bgCrowd;
	// Use this for initialization
	void Start () 
	{
		// The attached AudioSource repeats its clip for as long as the scene runs.
		audio.loop = true;			
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
