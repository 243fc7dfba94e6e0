/*
 * Slides two door halves horizontally against two wall objects, all found by name in Start. Open
 * and Close choose a direction, start the motion and play this object's AudioSource. Each physics
 * step, FixedUpdate moves every door that has not yet reached its wall edge, and it stops once
 * neither door moves.
 */
using UnityEngine;

public class DoorControl : MonoBehaviour {

	//Publics
	public float spacingSpeed;

	//Privates
	private bool doorsSpacing;
	private GameObject door1;
	private GameObject door2;
	private GameObject wall1;
	private GameObject wall2;
	/// <summary>
	/// Direction flag; FixedUpdate reads it only while doorsSpacing is set.
	/// </summary>
	private bool open = true;

	// Use this for initialization
	void Start () {
	
		//Get doors references
		door1 = GameObject.Find ("DoorPart1");
		door2 = GameObject.Find ("DoorPart2");

		//Get walls references
		wall1 = GameObject.Find ("ElevatorDownWall1");
		wall2 = GameObject.Find ("ElevatorDownWall2");

	}

	public void Open(){

		doorsSpacing = true;
		open = true;
		// Needs an AudioSource on this object.
		audio.Play ();

	}

	public void Close(){

		doorsSpacing = true;
		open = false;
		audio.Play ();

	}

	void FixedUpdate () {

		//Doors spacing animation
		if (doorsSpacing == true) {

			// Cleared first and set again by any door that still moves, so the animation ends on
			// the first step where both doors are at their limits; for example, spacingSpeed 10
			// with a 0.02 step moves each door 0.2 per step.
			doorsSpacing = false;

			if(open == true){

				// Opening moves door1 right while its left edge is left of wall1's left edge, and
				// moves door2 left while its right edge is right of wall2's right edge.
				if(door1.GetComponent<Transform>().position.x-door1.GetComponent<SpriteRenderer>().sprite.rect.width/2 < wall1.GetComponent<Transform>().position.x-wall1.GetComponent<SpriteRenderer>().sprite.rect.width/2){

					door1.GetComponent<Transform>().position = new Vector2(door1.GetComponent<Transform>().position.x + spacingSpeed*Time.deltaTime, door1.GetComponent<Transform>().position.y);
					doorsSpacing = true;

				}

				if(door2.GetComponent<Transform>().position.x+door2.GetComponent<SpriteRenderer>().sprite.rect.width/2 > wall2.GetComponent<Transform>().position.x+wall2.GetComponent<SpriteRenderer>().sprite.rect.width/2){

					door2.GetComponent<Transform>().position = new Vector2(door2.GetComponent<Transform>().position.x - spacingSpeed*Time.deltaTime, door2.GetComponent<Transform>().position.y);
					doorsSpacing = true;

				}

			}else if(open == false){

				// Closing reverses this: door1 goes left while its right edge is past wall1's left
				// edge, and door2 goes right while its left edge is before wall2's right edge.
				if(door1.GetComponent<Transform>().position.x+door1.GetComponent<SpriteRenderer>().sprite.rect.width/2 > wall1.GetComponent<Transform>().position.x-wall1.GetComponent<SpriteRenderer>().sprite.rect.width/2){
					
					door1.GetComponent<Transform>().position = new Vector2(door1.GetComponent<Transform>().position.x - spacingSpeed*Time.deltaTime, door1.GetComponent<Transform>().position.y);
					doorsSpacing = true;

				}

				if(door2.GetComponent<Transform>().position.x-door2.GetComponent<SpriteRenderer>().sprite.rect.width/2 < wall2.GetComponent<Transform>().position.x+wall2.GetComponent<SpriteRenderer>().sprite.rect.width/2){

					door2.GetComponent<Transform>().position = new Vector2(door2.GetComponent<Transform>().position.x + spacingSpeed*Time.deltaTime, door2.GetComponent<Transform>().position.y);
					doorsSpacing = true;

				}

			}

		}

	}

}
