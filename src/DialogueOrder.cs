/*
 * Holds the state of one dialogue box that DialogueEXE queues: its screen rect, text, speaker
 * object, vertical offset and display timer. The decorated constructor also builds two sprite
 * objects under "Systems" on the "Dialogue" sorting layer, one for the box decoration and one for
 * the speaker name. DialogueEXE.UpdateDialoguePosition rewrites rect and moves both sprites on
 * every OnGUI pass, and DialogueEXE.FixedUpdate advances timeSinceCreation and then calls
 * DestroyDialogue, which destroys the two sprites only when isDecorated is true.
 */
using UnityEngine;

//This class handles invididual dialogue orders
class DialogueOrder {

	public float dialogueVerticalOffset;
	/// <summary>
	/// GUI screen rectangle with y measured from the top of the screen; DialogueEXE recomputes x
	/// and y each GUI pass and keeps width and height.
	/// </summary>
	public Rect rect;
	public string speech;
	public GameObject targetGO;
	public GameObject decoration;
	public GameObject speakerName;
	public float calculatedAppearanceTime;
	/// <summary>
	/// Increased by Time.deltaTime in DialogueEXE.FixedUpdate; when it reaches
	/// calculatedAppearanceTime, the order is removed.
	/// </summary>
	public float timeSinceCreation;
	/// <summary>
	/// Each constructor sets this explicitly; false means decoration and speakerName stay null, so
	/// callers must check it before touching them.
	/// </summary>
	public bool isDecorated = true;
	public float timeSinceDialogueDestroyOrder;
	public bool dialogueDestroyOrder;

	public DialogueOrder(Rect requestedRect, string requestedSpeech, GameObject requestedTargetGO, float requestedCalculatedAppearanceTime, float requestedDialogueVerticalOffset, Sprite decorationSprite, Vector2 decorationPosition, Material decorationMaterial, Sprite speakerNameSprite){

		//Saving the given as arguments
		rect = requestedRect;
		speech = requestedSpeech;
		targetGO = requestedTargetGO;
		dialogueVerticalOffset = requestedDialogueVerticalOffset;
		calculatedAppearanceTime = requestedCalculatedAppearanceTime;
		timeSinceCreation = 0;

		//Creating the decoration and adding a sprite renderer
		decoration = new GameObject("dialogueDecoration"+requestedTargetGO.name);
		// Requires a "Systems" object in the scene; otherwise Find returns null and reading its
		// transform throws.
		decoration.transform.parent = GameObject.Find("Systems").transform; 
		decoration.AddComponent<SpriteRenderer>();
		decoration.GetComponent<SpriteRenderer>().sprite = decorationSprite;
		decoration.GetComponent<SpriteRenderer>().material = decorationMaterial;
		decoration.GetComponent<SpriteRenderer>().sortingLayerName = "Dialogue";
		decoration.GetComponent<SpriteRenderer>().sortingOrder = 0;
		decoration.GetComponent<Transform>().position = decorationPosition;

		speakerName = new GameObject("speakerNameDecoration"+requestedTargetGO.name);
		speakerName.transform.parent = GameObject.Find("Systems").transform; 
		speakerName.AddComponent<SpriteRenderer>();
		speakerName.GetComponent<SpriteRenderer>().sprite = speakerNameSprite;
		speakerName.GetComponent<SpriteRenderer>().material = decorationMaterial;
		speakerName.GetComponent<SpriteRenderer>().sortingLayerName = "Dialogue";
		speakerName.GetComponent<SpriteRenderer>().sortingOrder = 0;
		
		// The Proxy label is centred over the decoration; for other speakers it is shifted left by
		// a quarter of the box width plus half the label width, e.g. box 100 wide and label 40
		// wide gives decorationPosition.x - 25 + 20 = x - 5.
		if(targetGO.name == "Proxy"){
			
			speakerName.GetComponent<Transform>().position = new Vector3(decorationPosition.x, decorationPosition.y+requestedRect.height/2+speakerName.GetComponent<SpriteRenderer>().sprite.rect.height/2+2);
			
		}else{
			
			speakerName.GetComponent<Transform>().position = new Vector3(decorationPosition.x-requestedRect.width/4+speakerName.GetComponent<SpriteRenderer>().sprite.rect.width/2, decorationPosition.y+requestedRect.height/2+speakerName.GetComponent<SpriteRenderer>().sprite.rect.height/2+2);
			
		}

		//Tell the dialogue object that it is decorated
		isDecorated = true;
		
	}

	/// <summary>
	/// Plain box with no sprite objects created.
	/// </summary>
	public DialogueOrder(Rect requestedRect, string requestedSpeech, GameObject requestedTargetGO, float requestedCalculatedAppearanceTime, float requestedDialogueVerticalOffset){
		
		//Saving the given as arguments
		rect = requestedRect;
		speech = requestedSpeech;
		targetGO = requestedTargetGO;
		dialogueVerticalOffset = requestedDialogueVerticalOffset;
		calculatedAppearanceTime = requestedCalculatedAppearanceTime;
		timeSinceCreation = 0;

		//Tell the dialogue object that it isn't decorated
		isDecorated = false;
	}


}
