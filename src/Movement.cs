/*
 * Moves the parent transform in a straight line for a set distance at a set speed and keeps four
 * Animator direction bools in step. Each Move call stores direction, distance and speed, restarts
 * the timer and sets exactly one direction bool; Stop clears them all. FixedUpdate shifts the
 * parent by speed times the step time while the elapsed time is at most distance divided by speed,
 * then calls Stop. Any collision stops it at once.
 */
using UnityEngine;

public class Movement : MonoBehaviour
{
    /// <summary>
    /// Stop is the first member, so a new component starts stopped.
    /// </summary>
    enum Direction
    {
        Stop,
        Up,
        Down,
        Right,
        Left
    }

    Direction direction;

    float distance;
    float speed;
	/// <summary>
	/// Restarted by each Move call and compared with distance / speed to decide when travel ends.
	/// </summary>
	float timeSinceMovementOrder;
    
    /// <summary>
    /// FixedUpdate compares these strings rather than the enum.
    /// </summary>
    public string GetDirection()
    {
        if (direction == Direction.Up) { return "Up"; }
        if (direction == Direction.Down) { return "Down"; }
        if (direction == Direction.Right) { return "Right"; }
        if (direction == Direction.Left) { return "Left"; }

        else { return "Stop"; }
    }

    public void MoveUp(float requestedSpeed, float requestedDistance)
	{
		direction = Direction.Up;
        distance = requestedDistance;
        speed = requestedSpeed;

		timeSinceMovementOrder = 0;

        GetComponent<Animator>().SetBool("isMovingUp", true);
        GetComponent<Animator>().SetBool("isMovingDown", false);
        GetComponent<Animator>().SetBool("isMovingRight", false);
        GetComponent<Animator>().SetBool("isMovingLeft", false);
    }

    public void MoveDown(float requestedSpeed, float requestedDistance)
	{
		direction = Direction.Down;
        distance = requestedDistance;
        speed = requestedSpeed;

		timeSinceMovementOrder = 0;

        GetComponent<Animator>().SetBool("isMovingUp", false);
        GetComponent<Animator>().SetBool("isMovingDown", true);
        GetComponent<Animator>().SetBool("isMovingRight", false);
        GetComponent<Animator>().SetBool("isMovingLeft", false);
    }

    public void MoveRight(float requestedSpeed, float requestedDistance)
    {
        direction = Direction.Right;
        distance = requestedDistance;
        speed = requestedSpeed;

        timeSinceMovementOrder = 0;

        GetComponent<Animator>().SetBool("isMovingUp", false);
        GetComponent<Animator>().SetBool("isMovingDown", false);
        GetComponent<Animator>().SetBool("isMovingRight", true);
        GetComponent<Animator>().SetBool("isMovingLeft", false);
    }

    public void MoveLeft(float requestedSpeed, float requestedDistance)
    {
        direction = Direction.Left;
        distance = requestedDistance;
        speed = requestedSpeed;

        timeSinceMovementOrder = 0;

        GetComponent<Animator>().SetBool("isMovingUp", false);
        GetComponent<Animator>().SetBool("isMovingDown", false);
        GetComponent<Animator>().SetBool("isMovingRight", false);
        GetComponent<Animator>().SetBool("isMovingLeft", true);
    }

	/// <summary>
	/// Leaves speed and the timer untouched; with direction Stop, FixedUpdate skips all movement.
	/// </summary>
	public void Stop()
	{
		direction = Direction.Stop;
        distance = 0;

        GetComponent<Animator>().SetBool("isMovingUp", false);
        GetComponent<Animator>().SetBool("isMovingDown", false);
        GetComponent<Animator>().SetBool("isMovingRight", false);
        GetComponent<Animator>().SetBool("isMovingLeft", false);
    }

    /// <summary>
    /// Any collision stops movement, whatever was hit.
    /// </summary>
    void OnCollisionEnter2D(Collision2D collision)
    {   
        Stop();
    }

	/// <summary>
	/// Speed 2 and distance 3 give 1.5 s of travel. With 0.02 s steps that is about 75 moves of
	/// 0.04 units, close to 3 units. The timer grows before the checks, so the first step already
	/// counts.
	/// </summary>
	void FixedUpdate()
	{
		timeSinceMovementOrder += Time.deltaTime;

		if (GetDirection() == "Up" && timeSinceMovementOrder <= distance / speed) 
		{
            // Only x or y of the parent changes; the Vector2 assignment sets z to 0.
            transform.parent.GetComponent<Transform>().position = new Vector2(transform.parent.GetComponent<Transform>().position.x, transform.parent.GetComponent<Transform>().position.y + (speed * Time.deltaTime));
		}
		
		if (GetDirection() == "Down" && timeSinceMovementOrder <= distance / speed) 
		{
            transform.parent.GetComponent<Transform>().position = new Vector2(transform.parent.GetComponent<Transform>().position.x, transform.parent.GetComponent<Transform>().position.y - (speed * Time.deltaTime));
		}

        if (GetDirection() == "Right" && timeSinceMovementOrder <= distance / speed) 
		{
            transform.parent.GetComponent<Transform>().position = new Vector2(transform.parent.GetComponent<Transform>().position.x + (speed * Time.deltaTime), transform.parent.GetComponent<Transform>().position.y);
		}

        if (GetDirection() == "Left" && timeSinceMovementOrder <= distance / speed) 
		{
            transform.parent.GetComponent<Transform>().position = new Vector2(transform.parent.GetComponent<Transform>().position.x - (speed * Time.deltaTime), transform.parent.GetComponent<Transform>().position.y);
		}

		// The first step past the limit moves nothing and calls Stop, which resets the Animator
		// bools.
		if (GetDirection() != "Stop" && timeSinceMovementOrder > distance / speed) 
		{
			Stop();
		}
	}
}
