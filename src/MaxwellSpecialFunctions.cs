/*
 * Fires the getUp trigger on this object's Animator.
 */
using UnityEngine;

public class MaxwellSpecialFunctions : MonoBehaviour {

	public void GetUp(){

		GetComponent<Animator>().SetTrigger("getUp");

	}

}
