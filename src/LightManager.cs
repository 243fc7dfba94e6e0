using UnityEngine;
using System.Collections.Generic;

public class LightManager : MonoBehaviour {

	private bool switchLight;
	private float timeSinceLastSwitch;
	private int activeDelayIndex;
	private List<float> delayQueue = new List<float>();

	// Use this for initialization
	void Start () {

		delayQueue.Add (0.1f);
		delayQueue.Add (0.1f);
		delayQueue.Add (0.1f);
		delayQueue.Add (0.2f);
		delayQueue.Add (0.5f);
		delayQueue.Add (0.5f);

	}

	/// <summary>
	/// The caller's list is stored by reference, so later changes to it alter the flicker.
	/// </summary>
	public void SetDelayQueue(List<float> requestedDelayQueue){

		// Clearing empties the old list, which matters only if a caller kept a reference to it.
		delayQueue.Clear ();

		delayQueue = requestedDelayQueue;

	}

	/// <summary>
	/// Restarts the sequence; each entry toggles the renderer once, so an even-length queue ends in
	/// the state right after this first toggle.
	/// </summary>
	public void SwitchLight(){

		switchLight = true;

		timeSinceLastSwitch = 0;
		activeDelayIndex = 0;

		SwitchLightSpriteComponentActivation ();

		//Playing lamp switch sound
		audio.Stop ();
		audio.Play ();

	}

	private void SwitchLightSpriteComponentActivation(){

		//Switching spriteRenderer enabled and disabled to generate ED
		GetComponent<SpriteRenderer> ().enabled = !(GetComponent<SpriteRenderer> ().enabled);

	}

	void FixedUpdate(){

		if (switchLight == true) {

			//Increasing the time since the last switch
			timeSinceLastSwitch += Time.deltaTime;

			//Switching only if the index has reached a value, and the time since the last switch is equal or major than the needed for the any given switch
			if(activeDelayIndex != delayQueue.Count){

				if(timeSinceLastSwitch >= delayQueue [activeDelayIndex]){

					//Changing enabled spriteRenderer component
					SwitchLightSpriteComponentActivation();

					//Playing lamp switch sound
					audio.Stop ();
					audio.Play ();

					//Reinitializing time since last switch
					timeSinceLastSwitch = 0;

					//Increasing delay index
					activeDelayIndex++;

				}

			}

		}

	}

}
