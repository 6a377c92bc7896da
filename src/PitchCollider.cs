using UnityEngine;

//Placed on the pitch collider in order to control when the ball is allowed to be at certain locations

public class PitchCollider : MonoBehaviour
{
    public AudioClip wicketsSound;              // Audio component
    public Bat batScript;                       // Access to Bat script
    public groundScript ground;                 // Access to groundScript

    // Use this for initialization
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {

    }
    /*
     * When the ball makes contact with the pitch collider a sound effect is played.
     * 
     * If the ball has already been played by the bat, the ball is marked as bounced.
     * 
     */

    void OnCollisionEnter(Collision col_target)                     // Called when the ball collides with the pitch collider
    {
        if (col_target.gameObject.tag == "Ball")                // If game objects touch hit quality used here
        {
            // Plays at the pitch position on every ball contact, so repeated bounces each play the
            // sound.
            AudioSource.PlayClipAtPoint(wicketsSound, transform.position);

            // ballPlayed is read from the Bat type, not from batScript, so every Bat shares this
            // flag.
            if (Bat.ballPlayed == true)             // nefor ball being played groundScript's trigger doesn't work properly. This is a quick fix
            {
                // This file only ever sets bounced to true and never clears it.
                ground.bounced = true;
            }

        }

    }
}
