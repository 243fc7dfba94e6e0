/*
 * Holds the aiming and shooting state that MouseUpdate reads and drives, and mirrors it in
 * Animator parameters. StartAiming turns aiming on and aims at Nothing. AimAt and AimAtNothing
 * leave exactly one isAimingAt bool true. ShootActiveHostage marks the decision, plays the sound
 * after 7 s and starts the shot after 8 s. The shot records the hostage, ends aiming and, 0.5 s
 * later, flashes that hostage red.
 */
using UnityEngine;

public class Shooting : MonoBehaviour 
{
    public DialogueEXE dialogueEXE;

    public GameObject crosshair;

    public bool playerIsAiming = false;
    public bool playerMadeDecision = false;

    public string activeHostage;
    /// <summary>
    /// Keeps the shot hostage after activeHostage is cleared, for the delayed illumination.
    /// </summary>
    public string hostageShot = "";

    public void StartAiming()
    {
        playerIsAiming = true;

        AimAtNothing();
    }

    public void AimAt(string hostageName)
    {
        activeHostage = hostageName;

        GetComponent<Animator>().SetBool("isAiming", true);
        GetComponent<Animator>().SetTrigger("transitionAiming");

        GetComponent<Animator>().SetBool("isAimingAtJordy", false);
        GetComponent<Animator>().SetBool("isAimingAtAleph", false);
        GetComponent<Animator>().SetBool("isAimingAtLaurie", false);
        GetComponent<Animator>().SetBool("isAimingAtZakary", false);
        GetComponent<Animator>().SetBool("isAimingAtOden", false);
        GetComponent<Animator>().SetBool("isAimingAtAmelie", false);
        GetComponent<Animator>().SetBool("isAimingAtNothing", false);

        // hostageName must match an Animator parameter suffix and, for a shot, a scene object
        // name; MouseUpdate passes one of six names.
        GetComponent<Animator>().SetBool("isAimingAt" + hostageName, true);
    }

    public void AimAtNothing()
    {
        activeHostage = "Nothing";

        GetComponent<Animator>().SetBool("isAiming", true);
        GetComponent<Animator>().SetTrigger("transitionAiming");

        GetComponent<Animator>().SetBool("isAimingAtJordy", false);
        GetComponent<Animator>().SetBool("isAimingAtAleph", false);
        GetComponent<Animator>().SetBool("isAimingAtLaurie", false);
        GetComponent<Animator>().SetBool("isAimingAtZakary", false);
        GetComponent<Animator>().SetBool("isAimingAtOden", false);
        GetComponent<Animator>().SetBool("isAimingAtAmelie", false);
        GetComponent<Animator>().SetBool("isAimingAtNothing", false);

        // The reset above cleared this bool, so the net result is that only isAimingAtNothing is
        // true.
        GetComponent<Animator>().SetBool("isAimingAtNothing", true);
    }

    /// <summary>
    /// Leaves playerIsAiming as it was. Only HeadedUp and isDead set an extra bool; any other state
    /// sets none.
    /// </summary>
    public void CancelAiming(string state)
    {        
        activeHostage = "";

        GetComponent<Animator>().SetBool("isAiming", false);
        GetComponent<Animator>().SetTrigger("transitionAiming");
        
        GetComponent<Animator>().SetBool("isAimingAtJordy", false);
        GetComponent<Animator>().SetBool("isAimingAtAleph", false);
        GetComponent<Animator>().SetBool("isAimingAtLaurie", false);
        GetComponent<Animator>().SetBool("isAimingAtZakary", false);
        GetComponent<Animator>().SetBool("isAimingAtOden", false);
        GetComponent<Animator>().SetBool("isAimingAtAmelie", false);

        if (state == "HeadedUp") 
        { 
            GetComponent<Animator>().SetBool("isHeadedUp", true);
        }

        else if (state == "isDead")
        {
            GetComponent<Animator>().SetBool("isDead", true);
        }
    }

    public void ShootActiveHostage()
    {
        GetComponent<Animator>().SetBool("isShootingJordy", false);
        GetComponent<Animator>().SetBool("isShootingAleph", false);
        GetComponent<Animator>().SetBool("isShootingLaurie", false);
        GetComponent<Animator>().SetBool("isShootingZakary", false);
        GetComponent<Animator>().SetBool("isShootingOden", false);
        GetComponent<Animator>().SetBool("isShootingAmelie", false);
        
        playerMadeDecision = true;

        // StartShootingAnimation reads activeHostage when it runs, 8 s after the click, not at the
        // click.
        Invoke("StartShootingAnimation", 8);

        Invoke("EmitSound", 7);
    }

    void StartShootingAnimation()
    {
        // Builds a name such as isShootingAleph; all six shooting bools were reset when the shot
        // was ordered.
        GetComponent<Animator>().SetBool("isShooting" + activeHostage, true);

        Invoke("IlluminateActiveHostage", 0.5f);

        hostageShot = activeHostage;

        activeHostage = "";

        playerIsAiming = false;
    }
    
    void EmitSound()
    {
        audio.Play();
    }

    void IlluminateActiveHostage()
    {
        // GameObject.Find looks for an object named exactly as the hostage. Only Aleph is also
        // sent Die.
        GameObject.Find(hostageShot).GetComponent<Effects>().
		Illuminate(0.1f, new Color(0.8235294f, 0.05098039f, 0.05098039f));

        if (hostageShot == "Aleph")
        {
            GameObject.Find("Aleph").GetComponent<HostageDeath>().Die(true);
        }
    }

    public void FixedUpdate()
    {
        // The alpha must be exactly 1, so this acts only once the crosshair has fully faded in.
        // The dialogue component is looked up on the Systems object each step.
        if (crosshair.GetComponent<SpriteRenderer>().color.a == 1 && GameObject.Find("Systems").GetComponent<DialogueEXE>().GetDialogueNumber() == 1 && !playerMadeDecision)
        {
            GameObject.Find("Systems").GetComponent<DialogueEXE>().DestroyDialogue(-1);
        }
    }
}
