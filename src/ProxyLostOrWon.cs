/*
 * Shows the ProxyWon or ProxyLost child and shakes both it and its inner child for 7 seconds.
 */
using UnityEngine;

public class ProxyLostOrWon : MonoBehaviour
{
    public void ShowProxyWon()
    {
        transform.FindChild("ProxyWon").gameObject.SetActive(true);
        // Both Shake calls write the same radius, 4, to the shared Systems collider.
        transform.FindChild("ProxyWon").FindChild("ProxyWon2").gameObject.GetComponent<Shake>().StartShaking(4, 7);
        transform.FindChild("ProxyWon").gameObject.GetComponent<Shake>().StartShaking(4, 7);
    }

    public void ShowProxyLost()
    {
        transform.FindChild("ProxyLost").gameObject.SetActive(true);
        transform.FindChild("ProxyLost").FindChild("ProxyLost2").gameObject.GetComponent<Shake>().StartShaking(4, 7);
        transform.FindChild("ProxyLost").gameObject.GetComponent<Shake>().StartShaking(4, 7);
    }
}
