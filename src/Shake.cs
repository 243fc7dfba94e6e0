/*
 * Jitters this object for a set time, then snaps it back to its parent's origin or the world
 * origin. StartShaking writes the radius onto the CircleCollider2D of the Systems object, which
 * every Shake shares, and starts the timer. In each physics step of a shake, if this object's
 * trigger entered Systems on that step, the object slides along the current angle at 10 units per
 * second. Otherwise it jumps to radius minus 1 from the origin along that angle and picks a new
 * angle.
 */
using UnityEngine;

public class Shake : MonoBehaviour 
{
    float shakingTime;
    float timeSinceShakeOrder;

    float speed = 10;

    float activeShakingAngle;

    bool shakeOrder = false;
    /// <summary>
    /// Set only by OnTriggerEnter2D and cleared at the end of every FixedUpdate, so it holds for a
    /// single step.
    /// </summary>
    bool elevatorCenterCollidingWithShakingCircle = false;

    public void StartShaking(float requestedShakingRadius, float requestedShakingTime)
    {
        GameObject.Find("Systems").GetComponent<CircleCollider2D>().radius = requestedShakingRadius;

        shakeOrder = true;
        timeSinceShakeOrder = 0;

        shakingTime = requestedShakingTime;
    }

    void OnTriggerEnter2D(Collider2D collider)
    {
        if(collider.name == "Systems")
        {
            elevatorCenterCollidingWithShakingCircle = true;
        }
    }

    void FixedUpdate()
    {
        if (shakeOrder){timeSinceShakeOrder += Time.deltaTime;}

        if(timeSinceShakeOrder <= shakingTime && shakeOrder)
        {            
            if(elevatorCenterCollidingWithShakingCircle)
            {
                GetComponent<Transform>().Translate(Mathf.Cos(activeShakingAngle)*(Time.deltaTime*speed), Mathf.Sin(activeShakingAngle) * (Time.deltaTime * speed), 0);
            }

            else
            {
                float radius = GameObject.Find("Systems").GetComponent<CircleCollider2D>().radius;

                if (transform.parent)
                {
                    GetComponent<Transform>().position = transform.parent.
                        TransformPoint(new Vector2(Mathf.Cos(activeShakingAngle) * (radius - 1),
                        Mathf.Sin(activeShakingAngle) * (radius - 1)));
                }

                else
                {
                    // A radius of 4 places the object 3 units from the origin.
                    GetComponent<Transform>().position =new Vector2(Mathf.Cos(activeShakingAngle) * (radius - 1),
                        Mathf.Sin(activeShakingAngle) * (radius - 1));
                }

                activeShakingAngle = Random.Range(0,360);
            }           
        }

        // Once a shake ends the timer stays above shakingTime, so later steps keep placing the
        // object at the origin.
        if(timeSinceShakeOrder > shakingTime)
        {
            if (transform.parent)
            {
                GetComponent<Transform>().position = transform.parent.
                    TransformPoint(new Vector2(0,0));
            }

            else
            {
                GetComponent<Transform>().position = new Vector2(0,0);
            }

            shakeOrder = false;
        }

        elevatorCenterCollidingWithShakingCircle = false;
    }
}
