/*
 * Fires the buttonPress animation trigger and plays this object's audio source.
 */
using UnityEngine;

public class OdenSpecialFunctions : MonoBehaviour 
{
    public void PressButton()
    {
        GetComponent<Animator>().SetTrigger("buttonPress");
        audio.Play();
    }
}
