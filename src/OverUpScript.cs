/*
 * Shows an end-of-over panel with a message for overs 1 to 4, opening it through the Animator's
 * paired OverUp/OverOut bools and clearing UI.resumed. While oversUp is set and UI.resumed is
 * false, Update holds play at almost a standstill. SlideOutOver reverses the bools and sets
 * UI.resumed, which ends the slowdown.
 */
using UnityEngine;
using UnityEngine.UI;                   // Access to moving text

public class OverUpScript : MonoBehaviour {

    Animator animator;
    public bool oversUp;
    public UISlideIn UI;
    public Text Overuptext;

    void Start()
    {
        // The Animator must be on this same GameObject, and OverUp and SlideOutOver depend on it,
        // so they must not run before Start.
        animator = GetComponent<Animator>();
    }

    void Update()
    {
        if (oversUp == true && UI.resumed == false)
        {
            // This is reapplied every frame, so any other change to the time scale is overridden
            // until UI.resumed turns true.
            Time.timeScale = 0.01f;
        }
    }

    public void OverUp(int over)                           // Activates panel on screen
    {
        // An over outside 1 to 4 matches no case, so the panel and flags stay unchanged.
        switch (over)
        {
            case 1:
                Overuptext.text = "Over " + over + " Completed!" + "\nGet ready for some In-swingers!";
                // Each case sets both bools in opposite states, so the animator only sees the show
                // request active.
                animator.SetBool("OverUp", true);
                animator.SetBool("OverOut", false);
                UI.resumed = false;
                oversUp = true;
                break;
            case 2:
                Overuptext.text = "Over " + over + " Completed!" + "\nSome mean out-swing bowling ahead!";
                animator.SetBool("OverUp", true);
                animator.SetBool("OverOut", false);
                UI.resumed = false;
                oversUp = true;
                break;
            case 3:
                Overuptext.text = "Over " + over + " Completed!" + "\nMake sure you're watching the ball!";
                animator.SetBool("OverUp", true);
                animator.SetBool("OverOut", false);
                UI.resumed = false;
                oversUp = true;
                break;
            case 4:
                Overuptext.text = "Over " + over + " Completed!" + "\nSerious pace variation on your way next!";
                animator.SetBool("OverUp", true);
                animator.SetBool("OverOut", false);
                UI.resumed = false;
                oversUp = true;
                break;

        }
        
    }
    public void SlideOutOver()                                   // Hides panel on screen
    {
        animator.SetBool("OverOut", true);
        animator.SetBool("OverUp", false);
        UI.resumed = true;
    }
}
