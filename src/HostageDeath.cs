using UnityEngine;

public class HostageDeath : MonoBehaviour {

	//Decoration related variables
	public GameObject decorationGO;
	public Sprite decorationSprite;
	public Vector2 deathPosition;
	public Material decorationMaterial;
	private bool isDead;

	/// <summary>
	/// Needs a parent transform; the parent, not this object, is moved to deathPosition.
	/// </summary>
	public void Die(bool isDecorated = false){

		//Play animation
		GetComponent<Animator> ().SetBool ("isDead", true);

		//If hostage has been choosen we say it
		isDead = true;

		//Update hostage position
		transform.parent.GetComponent<Transform> ().position = deathPosition;

		//Create sprite's decoration if neccessary
		if (isDecorated == true) {

			//Creating new gameobject 
			decorationGO = new GameObject(name+"DeathDecoration");
			decorationGO.transform.parent = GameObject.Find("Systems").transform; 

			//Adding sprite renderer
			decorationGO.AddComponent<SpriteRenderer>();

			//Saving decoration sprite
			decorationGO.GetComponent<SpriteRenderer>().sprite = decorationSprite;

			//Modifying material
			decorationGO.GetComponent<SpriteRenderer>().material = decorationMaterial;

			//Modifying sorting layer and sorting order
			decorationGO.GetComponent<SpriteRenderer>().sortingLayerName = "Hostages";
			// One below the hostage's order so the decoration draws behind the body.
			decorationGO.GetComponent<SpriteRenderer>().sortingOrder = GetComponent<SpriteRenderer>().sortingOrder-1;

			//Modifying position
			decorationGO.GetComponent<Transform>().position = GetComponent<Transform>().position;

			//Enabling the decoration child for some hostages
			if(name == "Laurie" || name == "Zakary"){

				// Needs a child named "DecorationChild" on Laurie and Zakary, or FindChild returns
				// null and this throws.
				transform.FindChild("DecorationChild").gameObject.SetActive(true);

			}

		}

	}



}
