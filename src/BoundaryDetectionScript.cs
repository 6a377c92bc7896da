using UnityEngine;

public class BoundaryDetectionScript : MonoBehaviour {

	public AudioClip cheers;

	// Called by sixColliderScript on a six and a four.
	public void playCheers ()
	{
		AudioSource.PlayClipAtPoint (cheers, transform.position);
	}
}
