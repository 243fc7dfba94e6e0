/*
 * Glides this object toward one of seven stored positions picked by name, speeding up as it goes
 * and resetting its speed on arrival.
 */
using UnityEngine;
using System.Collections.Generic;

public class MoveCrosshairToPosition : MonoBehaviour 
{
    /// <summary>
    /// Needs at least seven entries: 0 to 5 for Jordy, Aleph, Zakary, Oden, Laurie and Amelie, and
    /// 6 for Default, which is also used at Start.
    /// </summary>
    public List<Vector2> positions;

    float speed;

    public float initialSpeed;
    public float acceleration;

    Vector2 targetPosition = new Vector2(0,0);

	void Start () 
    {
        speed = initialSpeed;

        targetPosition = positions[6];
	}

    /// <summary>
    /// An unknown name leaves the current target as it is.
    /// </summary>
    public void MoveToTarget(string target)
    {
        if (target == "Jordy")
        {
            targetPosition = positions[0];
        }

        if (target == "Aleph")
        {
            targetPosition = positions[1];
        }

        if (target == "Zakary")
        {
            targetPosition = positions[2];
        }

        if (target == "Oden")
        {
            targetPosition = positions[3];
        }

        if (target == "Laurie")
        {
            targetPosition = positions[4];
        }

        if (target == "Amelie")
        {
            targetPosition = positions[5];
        }

        if (target == "Default")
        {
            targetPosition = positions[6];
        }
    }

	void FixedUpdate () 
    {  
        if ((new Vector2(transform.position.x, transform.position.y)) != targetPosition)
        {
            // With initialSpeed 2, acceleration 10 and a 0.02 s step, speed becomes 2.2 and the
            // move is 0.044 units.
            speed += acceleration * Time.deltaTime;

            float step = speed * Time.deltaTime;

            transform.position = Vector2.MoveTowards(transform.position, targetPosition, step);
        }

        else
        {
            speed = initialSpeed;
        }
	}
}
