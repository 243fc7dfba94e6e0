/*
 * Raises the alpha of this object's sprite and its direct children's sprites toward fully opaque
 * while a flag set by StartAlphaIncrease is on, at alphaIncreaseRate per second in FixedUpdate.
 * StopAlphaIncrease halts it at the current alpha, and isIncreasing reports false once the fade
 * completes.
 */
using UnityEngine;

public class AlphaIncrease : MonoBehaviour {
    /// <summary>
    /// Alpha units per second; at 1.0 with a 0.02 s fixed step, alpha rises from 0 to 1 in 50
    /// steps.
    /// </summary>
    public float alphaIncreaseRate = 1.0f;
    private bool alphaIncreaseOrder;

	public bool isIncreasing()
	{
		return alphaIncreaseOrder;
	}
    public void StartAlphaIncrease()
    {
        alphaIncreaseOrder = true;
    }
    public void StopAlphaIncrease()
    {
        alphaIncreaseOrder = false;
    }

	void FixedUpdate () 
	{
	if(alphaIncreaseOrder)
	{
            if (GetComponent<SpriteRenderer>())
            {
                if (GetComponent<SpriteRenderer>().color.a < 1)
                {
                    // RGB is forced to white on every write. A last step can overshoot past 1; the
                    // next step writes exactly 1 and clears the flag.
                    GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GetComponent<SpriteRenderer>().color.a + alphaIncreaseRate * Time.deltaTime);
                }
                else
                {
                    GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                    alphaIncreaseOrder = false;
                }
            }
                // Children are still updated in the step where this object's own sprite clears the
                // flag, then stop with it.
                bool childrenShown = true;
                for( int i = 0; i < transform.childCount; i++ )
		        {
                    if (transform.GetChild(i).GetComponent<SpriteRenderer>())
                        {
                            if (transform.GetChild(i).GetComponent<SpriteRenderer>().color.a < 1)
                             {
                                  transform.GetChild(i).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, transform.GetChild(i).GetComponent<SpriteRenderer>().color.a + alphaIncreaseRate * Time.deltaTime);
                                  childrenShown = false;
                             }
                                else
                                {
                                 transform.GetChild(i).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                                }
                        }
                    }	
                // A child sprite already at full alpha is only held there: the fade ends with this
                // object's own sprite or, without one, once every child sprite is at full alpha.
                if (childrenShown && !GetComponent<SpriteRenderer>())
                {
                    alphaIncreaseOrder = false;
                }
			}
		}
}
