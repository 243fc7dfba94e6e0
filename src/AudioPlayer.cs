/*
 * Plays background music through the AudioSource on the scene object named Background, which Start
 * looks up, choosing clips from bgmClips by index.
 */
using UnityEngine;
using System.Collections.Generic;

public class AudioPlayer : MonoBehaviour {
    public GameObject background;
    public List<AudioClip> bgmClips;
    public bool stoppedThroughCommand;
	
	void Start () {
        background = GameObject.Find("Background");
    }

    public void playBGM(int index)
    {
        background.audio.Stop();
        background.audio.clip = bgmClips[index];
        background.audio.Play();
        // Only indices 7 and 8 loop; every other clip plays once.
        if (index == 7 || index == 8)
        {
            background.audio.loop = true;
        }
        else
        {
            background.audio.loop = false;
        }
        if (stoppedThroughCommand)
        {
            stoppedThroughCommand = false;
        }
    }

    public void StopCurrentBGM()
    {
        background.audio.Stop();
        // playBGM clears this flag again.
        stoppedThroughCommand = true;
    }
}
