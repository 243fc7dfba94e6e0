/*
 * Fades a sprite, and the sprites of its direct children, toward full transparency while a flag
 * set by StartAlphaDecrease is on, lowering alpha by alphaDecreaseRate per second in FixedUpdate.
 * Callers start it, may halt it early with StopAlphaDecrease, and can poll isDecreasing to see
 * when the fade has ended on its own.
 */
using UnityEngine;

public class AlphaDecrease : MonoBehaviour {
    /// <summary>
    /// Alpha units per second; at 1.0 with a 0.02 s fixed step, alpha drops 0.02 per step, so a
    /// full fade from 1 takes 50 steps.
    /// </summary>
    public float alphaDecreaseRate = 1.0f;
    private bool  alphaDecreaseOrder;
	public bool isDecreasing()
	{
		return alphaDecreaseOrder;
	}
    public void StartAlphaDecrease()
    {
        alphaDecreaseOrder = true;
    }
    public void StopAlphaDecrease()
    {
        alphaDecreaseOrder = false;
    }

	void FixedUpdate () 
	{
	if(alphaDecreaseOrder)
	{
            if (GetComponent<SpriteRenderer>())
            {
                if (GetComponent<SpriteRenderer>().color.a > 0)
                {
                    // Each write also resets the RGB tint to white. A last step can push alpha
                    // below zero; the next step writes exactly zero and clears the flag.
                    GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GetComponent<SpriteRenderer>().color.a - alphaDecreaseRate * Time.deltaTime);
                }
                else
                {
                    GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                    alphaDecreaseOrder = false;
                }
            }
                // Children are still updated in the step where this object's own sprite clears the
                // flag, then stop with it.
                bool childrenFaded = true;
                for( int i = 0; i < transform.childCount; i++ )
		{
            if (transform.GetChild(i).GetComponent<SpriteRenderer>())
                {
                    if (transform.GetChild(i).GetComponent<SpriteRenderer>().color.a > 0)
                     {
                          transform.GetChild(i).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, transform.GetChild(i).GetComponent<SpriteRenderer>().color.a - alphaDecreaseRate * Time.deltaTime);
                          childrenFaded = false;
                     }
                        else
                        {
                         transform.GetChild(i).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                        }
                }
               }
                // A child sprite already at zero is only held there: the fade ends with this object's
                // own sprite or, without one, once every child sprite is at zero.
                if (childrenFaded && !GetComponent<SpriteRenderer>())
                {
                    alphaDecreaseOrder = false;
                }
	     	}
	}
}
