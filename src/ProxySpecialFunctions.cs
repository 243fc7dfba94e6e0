/*
 * Shows or hides the TrueForm child by activating or deactivating it.
 */
using UnityEngine;

public class ProxySpecialFunctions : MonoBehaviour 
{
    public void ShowTrueForm()
    {
        transform.FindChild("TrueForm").gameObject.SetActive(true);
    }

    public void HideTrueForm()
    {
        transform.FindChild("TrueForm").gameObject.SetActive(false);
    }
}
