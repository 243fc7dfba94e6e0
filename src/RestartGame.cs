/*
 * Restart overlay that survives scene loads. EnableRestartScreen shows it with a fade-in. While it
 * is shown, R reloads scene 0 and hides it, and the PressRScreen child's alpha is made to pulse.
 */
using UnityEngine;

public class RestartGame : MonoBehaviour
{
    public CommandEXE commandEXE;

    public GameObject transitionScreen;

    GameObject pressRScreen;
    		
	bool restartScreen;

    void Start()
    {
        pressRScreen = transform.FindChild("PressRScreen").gameObject;

        // DontDestroyOnLoad keeps this object and its children across scene loads.
        DontDestroyOnLoad(gameObject);
    }

    public void EnableRestartScreen()
    {
        restartScreen = true;

        GetComponent<SpriteRenderer>().enabled = true;
        pressRScreen.GetComponent<SpriteRenderer>().enabled = true;

        GetComponent<AlphaIncrease>().StartAlphaIncrease();        
    }

    public void DisableRestartScreen()
    {
        restartScreen = false;

        GetComponent<SpriteRenderer>().enabled = false;
        pressRScreen.GetComponent<SpriteRenderer>().enabled = false;
    }
	
	void Update() 
	{
		if (restartScreen)        
		{
            if(Input.GetKeyDown(KeyCode.R))
            {
                // DisableRestartScreen still runs after this call in the same Update, so the flag
                // is cleared.
                Application.LoadLevel(0);

                DisableRestartScreen();
            }       

            // Switches the fade direction at the ends, alpha 0 and 1, so the prompt blinks while
            // the overlay is shown.
            if (pressRScreen.GetComponent<SpriteRenderer>().color.a <= 0)
            {
                pressRScreen.GetComponent<AlphaDecrease>().StopAlphaDecrease();
                pressRScreen.GetComponent<AlphaIncrease>().StartAlphaIncrease();                
            }

            if (pressRScreen.GetComponent<SpriteRenderer>().color.a >= 1)
            {
                pressRScreen.GetComponent<AlphaIncrease>().StopAlphaIncrease();
                pressRScreen.GetComponent<AlphaDecrease>().StartAlphaDecrease();
            }
        }
	}
}
