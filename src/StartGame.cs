/*
 * Start screen shown at launch. While it is shown, Space hides it, activates the transition screen
 * with a fade-out and sets commandEXE.ID to 0. Meanwhile the PressSpaceScreen child's alpha is
 * made to pulse between 0 and 1.
 */
using UnityEngine;

public class StartGame : MonoBehaviour
{
    public CommandEXE commandEXE;

    public GameObject transitionScreen;

    GameObject pressSpaceScreen;
    
    bool startScreen = true;

    void Start()
    {
        pressSpaceScreen = transform.FindChild("PressSpaceScreen").gameObject;

        EnableStartScreen();
    }

    void EnableStartScreen()
    {
        startScreen = true;

        gameObject.SetActive(true);
    }

    void DisableStartScreen()
    {
        startScreen = false;

        gameObject.SetActive(false);

        transitionScreen.SetActive(true);
        transitionScreen.GetComponent<AlphaDecrease>().StartAlphaDecrease();
    }

    void Update()
    {
        if (startScreen)
        {
            if (Input.GetKeyDown(KeyCode.Space))
            {
                // Deactivating this object stops further Update calls, but the rest of this
                // frame's call still runs.
                DisableStartScreen();

                commandEXE.ID = 0;
            }

            // On the frame Space is pressed these checks still run once. After that the object is
            // inactive and the pulse stops.
            if (pressSpaceScreen.GetComponent<SpriteRenderer>().color.a <= 0)
            {
                pressSpaceScreen.GetComponent<AlphaDecrease>().StopAlphaDecrease();
                pressSpaceScreen.GetComponent<AlphaIncrease>().StartAlphaIncrease();
            }

            if (pressSpaceScreen.GetComponent<SpriteRenderer>().color.a >= 1)
            {
                pressSpaceScreen.GetComponent<AlphaIncrease>().StopAlphaIncrease();
                pressSpaceScreen.GetComponent<AlphaDecrease>().StartAlphaDecrease();
            }
        }
    }
}
