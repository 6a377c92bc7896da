using UnityEngine;

public class pauseButtonScript : MonoBehaviour {

	public UISlideIn uiSlide;
	// Use this for initialization
	void Start () 
	{
		// Adds one automatically typed StartApp banner at the top of the screen when this object
		// starts.
		StartApp.StartAppWrapper.addBanner (StartApp.StartAppWrapper.BannerType.AUTOMATIC, StartApp.StartAppWrapper.BannerPosition.TOP);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	public void pauseButton(){
		print("over here!");
		// The pause takes visible effect on UISlideIn's next Update.
		uiSlide.pauseNow ();

	}
}
