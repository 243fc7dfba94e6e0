/*
 * While not paused, applies factor every frame to Time.timeScale and to the pitch of each listed
 * AudioSource.
 */
using UnityEngine;
using System.Collections.Generic;

public class FastForward : MonoBehaviour {

	public PauseGame pauseGame;
	public float factor = 1;
	public List<AudioSource> audioSources;
	
	// Update is called once per frame
	void Update () {

		if (pauseGame.isPaused == false) {

			Time.timeScale = factor;

			int i;
			for (i = 0; i < audioSources.Count; i++) {

				audioSources[i].pitch = factor;

			}

		}

	}

}
