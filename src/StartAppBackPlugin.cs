/*
 * Loads an ad on start, and quits the app when Escape is released and the ad wrapper's back
 * handler returns false for this object's name.
 */
using UnityEngine;
 
public class StartAppBackPlugin : MonoBehaviour 
{	
  void Start () 
	{
		StartApp.StartAppWrapper.loadAd ();
	}
	
	void Update ()
	{
     if (Input.GetKeyUp(KeyCode.Escape) && !StartApp.StartAppWrapper.onBackPressed (this.gameObject.name))
     	exit();
  }
   	private void exit(){
	Application.Quit ();
	}
}
