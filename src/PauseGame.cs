/*
 * Pausing sets Time.timeScale to 0, shows this object's sprite as an overlay and pauses the
 * background music held by AudioPlayer; Resume undoes each step. Both play this object's own
 * sound. P, Escape and window focus changes call them. Pausing is refused on the start and restart
 * screens and after the game ends.
 */
using UnityEngine;

public class PauseGame : MonoBehaviour 
{
    public bool isPaused = false;

    public GameObject startScreen;
    public GameObject restartScreen;

    public AudioPlayer audioPlayer;

    public CommandEXE commandEXE;

    public void Pause()
    {
        isPaused = true;

        Time.timeScale = 0;

        GetComponent<SpriteRenderer>().enabled = true;

        audio.Play();

        // If the music was already stopped before pausing, the flag keeps Resume from starting it.
        // The flag is not cleared here.
        if (!audioPlayer.background.GetComponent<AudioSource>().isPlaying)
        {
            audioPlayer.stoppedThroughCommand = true;
        }

        audioPlayer.background.GetComponent<AudioSource>().Pause();
    }

    public void Resume()
    {
        isPaused = false;

        Time.timeScale = 1;

        GetComponent<SpriteRenderer>().enabled = false;

        audio.Play();

        if (!audioPlayer.stoppedThroughCommand)
        {
            audioPlayer.background.GetComponent<AudioSource>().Play();
        }
    }

    void OnApplicationFocus(bool insideWindow)
    {
        // Focus loss pauses only during play and when not paused already: not on the start screen
        // or restart screen, and not after the game has ended.
        if (!insideWindow && !isPaused && !startScreen.activeSelf && !restartScreen.GetComponent<SpriteRenderer>().enabled && !commandEXE.gameEnded)
        {
            Pause();
        }

        else if (insideWindow && isPaused)
        {
            Resume();
        }
    }

	void Update()
    {
        if(Input.GetKeyDown(KeyCode.P) || Input.GetKeyDown(KeyCode.Escape))        
        {
            if (isPaused)
            {
                Resume();
            }

            else if (!isPaused && !startScreen.activeSelf && !restartScreen.GetComponent<SpriteRenderer>().enabled && ! commandEXE.gameEnded)
            {
                Pause();
            }
        }
    }
}
