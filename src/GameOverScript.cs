using UnityEngine;

public class GameOverScript : MonoBehaviour {

	Animator animator;
	bool over;

	void Start ()
	{
		animator = GetComponent<Animator>();
		// A new innings plays at full speed, whatever held play when the scene was loaded again.
		Time.timeScale = 1f;
	}

	// Held every frame, as the pause does, so no further delivery comes while the panel is up.
	void Update ()
	{
		if (over)
		{
			Time.timeScale = 0.01f;
		}
	}

	public void gameOver ()
	{
		animator.SetBool("gameOver", true);
		over = true;
	}
}
