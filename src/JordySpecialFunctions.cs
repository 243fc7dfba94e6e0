using UnityEngine;

public class JordySpecialFunctions : MonoBehaviour {

	GameObject decorationGO;
	public Sprite decorationSprite;
	public Vector2 deathPosition;
	public Material decorationMaterial;

	/// <summary>
	/// Replaces the HostageDeath pose and decoration, so HostageDeath.Die should have run first;
	/// Destroy ignores a null decorationGO.
	/// </summary>
	public void ChangeDeathPosture(){

		GetComponent<Animator>().SetBool("isDead2", true);
		
		//We update hostage's position
		transform.parent.GetComponent<Transform>().position = deathPosition;
		
		//Creating new gameobject
		decorationGO = new GameObject(name+"DeathDecoration");
		// A second call creates another decoration and leaves the earlier one in place.
		decorationGO.transform.parent = GameObject.Find("Systems").transform; 
		
		//Adding sprite renderer
		decorationGO.AddComponent<SpriteRenderer>();
		
		//Saving decoration sprite
		decorationGO.GetComponent<SpriteRenderer>().sprite = decorationSprite;
		
		//Modifying material
		decorationGO.GetComponent<SpriteRenderer>().material = decorationMaterial;
		
		//Modifying sorting layer and sorting order
		decorationGO.GetComponent<SpriteRenderer>().sortingLayerName = "Hostages";
		decorationGO.GetComponent<SpriteRenderer>().sortingOrder = 0;
		
		//Modifying position
		decorationGO.GetComponent<Transform>().position = GetComponent<Transform>().position;

		//Disabling previous death animation
		GetComponent<Animator>().SetBool("isDead", false);

		//Destroy antique decoration
		Destroy (GetComponent<HostageDeath>().decorationGO);

	}

	public void ShakeSilhouette(float requestedShakingRadius, float requestedShakingTime){

		//Enabling silhouette
		transform.FindChild("Silhouette").gameObject.SetActive (true);

		//Shaking silhouette
		transform.FindChild("Silhouette").gameObject.GetComponent<Shake> ().StartShaking (requestedShakingRadius, requestedShakingTime);

	}

}
