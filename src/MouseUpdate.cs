/*
 * Turns the mouse into an aiming cursor for the Shooting component on this object's parent. Update
 * buffers left clicks. FixedUpdate hides the crosshair when not aiming, moves this object's
 * circular trigger to the pointer, and fires ShootActiveHostage on a buffered click while a
 * hostage is aimed at. The trigger callbacks map each overlapped target collider's name to a
 * hostage name and pass it to Shooting.AimAt and to the crosshair's mover and fade components.
 * Leaving any collider returns the aim to nothing and sends the crosshair to its default spot.
 * Whether any of this acts depends on Shooting's playerIsAiming and playerMadeDecision flags.
 */
using UnityEngine;

public class MouseUpdate : MonoBehaviour 
{
    public GameObject crosshair;

    /// <summary>
    /// Screen.width and Screen.height are ints, so these are integer divisions: a 1024x768 screen
    /// gives (5, 3), and pointer pixels are divided by these to get the collider center.
    /// </summary>
    Vector2 ratio = new Vector2(Screen.width / 200, Screen.height / 250);

    // A click is only flagged for its own frame, so Update keeps it for the next physics step,
    // which reads it once. A click while time stands still is not kept.
    bool mouseClicked;

	void Start () 
    {
        // Starts the crosshair white and fully transparent, so it stays hidden until a fade-in
        // runs.
        crosshair.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);    
	}

    void Update()
    {
        if (Input.GetMouseButtonDown(0) && Time.timeScale > 0)
        {
            mouseClicked = true;
        }
    }

    void FixedUpdate()
    {
        // Re-applied every physics step while not aiming, so the crosshair stays hidden even if a
        // fade component changes its alpha.
        if (!transform.parent.GetComponent<Shooting>().playerIsAiming)
        {
            crosshair.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        }

        // Recomputed each step so that a changed window size is picked up.
        ratio = new Vector2(Screen.width / 200 , Screen.height / 250);

        if (transform.parent.GetComponent<Shooting>().playerIsAiming && !transform.parent.GetComponent<Shooting>().playerMadeDecision)        
        {
            // A pointer at (500, 300) with ratio (5, 3) puts the center at (100, 100). Once a
            // decision is made the center is no longer moved, so the trigger stays where it was.
            GetComponent<CircleCollider2D>().center = new Vector2(Input.mousePosition.x / ratio.x, Input.mousePosition.y / ratio.y);
        }

        // A click shoots only while a hostage is hovered and no decision is made yet. "Nothing" is
        // what AimAtNothing sets when no target overlaps.
        if (transform.parent.GetComponent<Shooting>().playerIsAiming && !transform.parent.GetComponent<Shooting>().playerMadeDecision && transform.parent.GetComponent<Shooting>().activeHostage != "Nothing" && mouseClicked)
        {
            transform.parent.GetComponent<Shooting>().ShootActiveHostage();
        }

        // Cleared every step whether used or not, so a click made while no hostage is aimed at
        // does not fire later.
        mouseClicked = false;
    }

    /// <summary>
    /// Names not in the list below are ignored. Each match sets Shooting's active hostage, sends
    /// the crosshair to that hostage's slot, and switches its fade from out to in. It checks
    /// playerIsAiming only, not playerMadeDecision.
    /// </summary>
    void OnTriggerEnter2D(Collider2D collider)
    {
        if (transform.parent.GetComponent<Shooting>().playerIsAiming)
        {
            if (collider.name == "JordyTarget")
            {
                transform.parent.GetComponent<Shooting>().AimAt("Jordy");
                crosshair.GetComponent<MoveCrosshairToPosition>().MoveToTarget("Jordy");
                crosshair.GetComponent<AlphaIncrease>().StartAlphaIncrease();
                crosshair.GetComponent<AlphaDecrease>().StopAlphaDecrease();
            }

            if (collider.name == "AlephTarget")
            {
                transform.parent.GetComponent<Shooting>().AimAt("Aleph");
                crosshair.GetComponent<MoveCrosshairToPosition>().MoveToTarget("Aleph");
                crosshair.GetComponent<AlphaIncrease>().StartAlphaIncrease();
                crosshair.GetComponent<AlphaDecrease>().StopAlphaDecrease();
            }

            if (collider.name == "ZakaryTarget")
            {
                transform.parent.GetComponent<Shooting>().AimAt("Zakary");
                crosshair.GetComponent<MoveCrosshairToPosition>().MoveToTarget("Zakary");
                crosshair.GetComponent<AlphaIncrease>().StartAlphaIncrease();
                crosshair.GetComponent<AlphaDecrease>().StopAlphaDecrease();
            }

            if (collider.name == "OdenTarget")
            {
                transform.parent.GetComponent<Shooting>().AimAt("Oden");
                crosshair.GetComponent<MoveCrosshairToPosition>().MoveToTarget("Oden");
                crosshair.GetComponent<AlphaIncrease>().StartAlphaIncrease();
                crosshair.GetComponent<AlphaDecrease>().StopAlphaDecrease();
            }

            if (collider.name == "LaurieTarget")
            {
                transform.parent.GetComponent<Shooting>().AimAt("Laurie");
                crosshair.GetComponent<MoveCrosshairToPosition>().MoveToTarget("Laurie");
                crosshair.GetComponent<AlphaIncrease>().StartAlphaIncrease();
                crosshair.GetComponent<AlphaDecrease>().StopAlphaDecrease();
            }

            if (collider.name == "AmelieTarget")
            {
                transform.parent.GetComponent<Shooting>().AimAt("Amelie");
                crosshair.GetComponent<MoveCrosshairToPosition>().MoveToTarget("Amelie");
                crosshair.GetComponent<AlphaIncrease>().StartAlphaIncrease();
                crosshair.GetComponent<AlphaDecrease>().StopAlphaDecrease();
            }
        }
    }

    /// <summary>
    /// Repeats the enter handling on every physics step of an overlap. If the trigger leaves one of
    /// two overlapping targets, the exit resets the aim, and the target still overlapped takes it
    /// back on the next step.
    /// </summary>
    void OnTriggerStay2D(Collider2D collider)
    {
        if (transform.parent.GetComponent<Shooting>().playerIsAiming)
        {
            if (collider.name == "JordyTarget")
            {
                transform.parent.GetComponent<Shooting>().AimAt("Jordy");
                crosshair.GetComponent<MoveCrosshairToPosition>().MoveToTarget("Jordy");
                crosshair.GetComponent<AlphaIncrease>().StartAlphaIncrease();
                crosshair.GetComponent<AlphaDecrease>().StopAlphaDecrease();
            }

            if (collider.name == "AlephTarget")
            {
                transform.parent.GetComponent<Shooting>().AimAt("Aleph");
                crosshair.GetComponent<MoveCrosshairToPosition>().MoveToTarget("Aleph");
                crosshair.GetComponent<AlphaIncrease>().StartAlphaIncrease();
                crosshair.GetComponent<AlphaDecrease>().StopAlphaDecrease();
            }

            if (collider.name == "ZakaryTarget")
            {
                transform.parent.GetComponent<Shooting>().AimAt("Zakary");
                crosshair.GetComponent<MoveCrosshairToPosition>().MoveToTarget("Zakary");
                crosshair.GetComponent<AlphaIncrease>().StartAlphaIncrease();
                crosshair.GetComponent<AlphaDecrease>().StopAlphaDecrease();
            }

            if (collider.name == "OdenTarget")
            {
                transform.parent.GetComponent<Shooting>().AimAt("Oden");
                crosshair.GetComponent<MoveCrosshairToPosition>().MoveToTarget("Oden");
                crosshair.GetComponent<AlphaIncrease>().StartAlphaIncrease();
                crosshair.GetComponent<AlphaDecrease>().StopAlphaDecrease();
            }

            if (collider.name == "LaurieTarget")
            {
                transform.parent.GetComponent<Shooting>().AimAt("Laurie");
                crosshair.GetComponent<MoveCrosshairToPosition>().MoveToTarget("Laurie");
                crosshair.GetComponent<AlphaIncrease>().StartAlphaIncrease();
                crosshair.GetComponent<AlphaDecrease>().StopAlphaDecrease();
            }

            if (collider.name == "AmelieTarget")
            {
                transform.parent.GetComponent<Shooting>().AimAt("Amelie");
                crosshair.GetComponent<MoveCrosshairToPosition>().MoveToTarget("Amelie");
                crosshair.GetComponent<AlphaIncrease>().StartAlphaIncrease();
                crosshair.GetComponent<AlphaDecrease>().StopAlphaDecrease();
            }
        }
    }

    /// <summary>
    /// Runs for any collider that leaves, whether it is a named target or not, and does not check
    /// which target was aimed at.
    /// </summary>
    void OnTriggerExit2D(Collider2D collider)
    {
        if (transform.parent.GetComponent<Shooting>().playerIsAiming)
        {
            transform.parent.GetComponent<Shooting>().AimAtNothing();
            crosshair.GetComponent<MoveCrosshairToPosition>().MoveToTarget("Default");
            crosshair.GetComponent<AlphaDecrease>().StartAlphaDecrease();
            crosshair.GetComponent<AlphaIncrease>().StopAlphaIncrease();
       }
    }
}
