using UnityEngine;
using System.Collections.Generic;

//This class handles the selectable dialogue singleton
public class DialogueEXE : MonoBehaviour {

	//Dialogue
	private List<DialogueOrder> dialogueOrder = new List<DialogueOrder>();

	//Message appearance
	private GUIStyle guiStyle;
	private bool guiStyleSet = false;
	private List<float> appearanceTimesStack = new List<float>();

	//Config message box
	private int dialogueBoxWidth = 100;
	private int proxyDialogueBoxWidth = 200;
	public Material decorationMaterial;
	public GUISkin loadedGUISkin;

	//Deprecated
	private int ID;

	//Audio reactions
	private float wordReadingSpeed = 0.54f;

	//Sprite-based decoration
	public List<Sprite> decorationSprite = new List<Sprite>();
	public List<Sprite> speakerNameSprite = new List<Sprite>();

	//Pictures and speakers management
	public List<AudioClip> speakerClip = new List<AudioClip>();

	/// <summary>
	/// Word count is spaces plus one, so an empty string counts as one word and double spaces count
	/// extra words.
	/// </summary>
	public void Say(GameObject targetGO, string speech, float requestedAppearanceTime = 0, bool isDecorated = true, float dialogueVerticalOffset = 0){

		// Calculating the number of words to determine appearance time
		int i;
		// Starting at 1 gives the word after the last space its share of time.
		int wordNumber = 1;

		//Counting words
		for(i = 0; i < speech.Length; i++)
		{
			if(speech[i] == ' ')
			{
				wordNumber++;
			}
		}

		//Calculating appearance time
		float calculatedAppearanceTime = 0;

		//If we don't pass a custom appearance time
		if(requestedAppearanceTime == 0){

			//Calculating the dialogue appearance time
			calculatedAppearanceTime = wordNumber*wordReadingSpeed;

		}else{

			//Appearance time equal to the test
			calculatedAppearanceTime = requestedAppearanceTime;

		}

		//Adding appearance delay to the appearance times stack
		appearanceTimesStack.Add(calculatedAppearanceTime);

		//Decorations reference
		int decorationIndex = 0;

		//Calculating initial X size
		Vector2 messageSize = new Vector2(dialogueBoxWidth, guiStyle.CalcHeight(new GUIContent(speech), dialogueBoxWidth));

		//Calculating default position

		Vector3 UI_pos = Camera.main.WorldToScreenPoint(new Vector3(targetGO.GetComponent<Transform>().position.x-messageSize.x/4,targetGO.GetComponent<Transform>().position.y+targetGO.GetComponent<SpriteRenderer>().sprite.rect.height/2+messageSize.y/2+5,0));
		
		//Correcting gui position
		UI_pos.y = Screen.height-UI_pos.y;

		//Calculating decoration position
		Vector2 decorationPosition = new Vector2(targetGO.GetComponent<Transform>().position.x, targetGO.GetComponent<Transform>().position.y+targetGO.GetComponent<SpriteRenderer>().sprite.rect.height/2+dialogueVerticalOffset);

		//Setting rect
		Rect calculatedRect = new Rect(UI_pos.x, UI_pos.y, messageSize.x, messageSize.y);

		//Depending on the targeted character...
		if(targetGO.name == "Maxwell"){

			decorationIndex = 0;

		}else if(targetGO.name == "Aleph"){

			decorationIndex = 1;

		}else if(targetGO.name == "Jordy"){

			decorationIndex = 2;

		}else if(targetGO.name == "Zakary"){
			
			decorationIndex = 3;
			
		}else if(targetGO.name == "Oden"){
			
			decorationIndex = 4;
			
		}else if(targetGO.name == "Laurie"){
			
			decorationIndex = 5;
			
		}else if(targetGO.name == "Amelie"){
			
			decorationIndex = 6;
			
		}else{
		
			//We use the proxy decoration as the default decoration
			decorationIndex = 0;
			
		}
		
		// decorationSprite and speakerNameSprite need at least seven entries for the named
		// speakers or indexing throws.
		if (isDecorated == true){
			
			//Adding dialogueAppearanceTime to the queue
			dialogueOrder.Add(new DialogueOrder(calculatedRect, speech, targetGO, calculatedAppearanceTime, dialogueVerticalOffset, decorationSprite[decorationIndex], decorationPosition, decorationMaterial, speakerNameSprite[decorationIndex]));
			
		}else{
			
			//Adding dialogueAppearanceTime to the queue
			dialogueOrder.Add(new DialogueOrder(calculatedRect, speech, targetGO, calculatedAppearanceTime, dialogueVerticalOffset));
			
		}

			//Getting the speaker name for dynamic voices
			if(targetGO.name == "Maxwell"){

				audio.clip = speakerClip[0];
				audio.Play();

			}else if(targetGO.name == "Aleph"){
					
				audio.clip = speakerClip[1];
				audio.Play();

			}else if(targetGO.name == "Jordy"){
				
				audio.clip = speakerClip[2];
				audio.Play();
				
			}else if(targetGO.name == "Oden"){
				
				audio.clip = speakerClip[3];
				audio.Play();
				
			}else if(targetGO.name == "Zakary"){
				
				audio.clip = speakerClip[4];
				audio.Play();
				
			}else if(targetGO.name == "Laurie"){
				
				audio.clip = speakerClip[5];
				audio.Play();
				
			}else if(targetGO.name == "Amelie"){
				
				audio.clip = speakerClip[6];
				audio.Play();
				
			}
		
	}

	/// <summary>
	/// Needs a GameObject named "Proxy" with a SpriteRenderer; index 7 of both sprite lists and
	/// clips 7 and 8 must exist.
	/// </summary>
	public void ProxySays(string speech, float requestedAppearanceTime = 0, bool isDecorated = true, float dialogueVerticalOffset = 0){

		//Finding GameObject with the name Proxy
		GameObject proxyCamera = GameObject.Find("Proxy");
		
		// Calculating the number of words to determine appearance time
		int i;
		int wordNumber = 1;
		
		//Counting words
		for(i = 0; i < speech.Length; i++)
		{
			if(speech[i] == ' ')
			{
				wordNumber++;
			}
		}
		
		//Calculating appearance time
		float calculatedAppearanceTime = 0;
		
		//If we don't pass a custom appearance time
		if(requestedAppearanceTime == 0){
			
			//Calculating the dialogue appearance time
			calculatedAppearanceTime = wordNumber*wordReadingSpeed;
			
		}else{
			
			//Appearance time equal to the test
			calculatedAppearanceTime = requestedAppearanceTime;
			
		}
		
		//Adding appearance delay to the appearance times stack
		appearanceTimesStack.Add(calculatedAppearanceTime);
		
		//Calculating initial X size
		Vector2 messageSize = new Vector2(proxyDialogueBoxWidth, guiStyle.CalcHeight(new GUIContent(speech), proxyDialogueBoxWidth));

		//Calculating default position
		
		Vector3 UI_pos = Camera.main.WorldToScreenPoint(new Vector3(proxyCamera.GetComponent<Transform>().position.x-messageSize.x/4,proxyCamera.GetComponent<Transform>().position.y+proxyCamera.GetComponent<SpriteRenderer>().sprite.rect.height/2+messageSize.y/2+5+dialogueVerticalOffset,0));
		
		//Correcting gui position
		UI_pos.y = Screen.height-UI_pos.y;
		
		//Calculating decoration position
		Vector2 decorationPosition = new Vector2(proxyCamera.GetComponent<Transform>().position.x, proxyCamera.GetComponent<Transform>().position.y+proxyCamera.GetComponent<SpriteRenderer>().sprite.rect.height/2+dialogueVerticalOffset);
		
		//Setting rect
		Rect calculatedRect = new Rect(UI_pos.x, UI_pos.y, messageSize.x, messageSize.y);

		//decoration index managemen
		int decorationIndex = 7;

		if (isDecorated == true){
			
			//Adding dialogueAppearanceTime to the queue
			dialogueOrder.Add(new DialogueOrder(calculatedRect, speech, proxyCamera, calculatedAppearanceTime, dialogueVerticalOffset, decorationSprite[decorationIndex], decorationPosition, decorationMaterial, speakerNameSprite[decorationIndex]));
			
		}else{
			
			//Adding dialogueAppearanceTime to the queue
			dialogueOrder.Add(new DialogueOrder(calculatedRect, speech, proxyCamera, calculatedAppearanceTime, dialogueVerticalOffset));
			
		}

		//Proxy audio profile
		if(proxyCamera.name == "Proxy"){

			// Clip 7 plays for undecorated Proxy lines and clip 8 for decorated ones.
			if (isDecorated == false){

				//Getting the speaker name for dynamic voices

				audio.clip = speakerClip[7];
				audio.Play();

			}else{
				
				audio.clip = speakerClip[8];
				audio.Play();

			}

		}

	}

	public float GetLastMessageAppearanceTime(){
		
		//If stack is clear we return 0
		if (appearanceTimesStack.Count != 0){
			return appearanceTimesStack[appearanceTimesStack.Count-1];
		}else{
			return 0;
		}
	}

	/// <summary>
	/// Counts live bubbles only, unlike the appearance-times list.
	/// </summary>
	public float GetDialogueNumber(){

		return dialogueOrder.Count;

	}

	/// <summary>
	/// Recomputed every GUI pass so bubbles follow moving speakers and camera movement.
	/// </summary>
	private void UpdateDialoguePosition(){

		int i;

		//Updating icons
		for (i = 0; i < dialogueOrder.Count; i++) {

			//Creating position variable
			Vector3 UI_pos = Camera.main.WorldToScreenPoint(new Vector3(dialogueOrder[i].targetGO.GetComponent<Transform>().position.x-dialogueOrder[i].rect.width/4,dialogueOrder[i].targetGO.GetComponent<Transform>().position.y+dialogueOrder[i].targetGO.GetComponent<SpriteRenderer>().sprite.rect.height/2+dialogueOrder[i].rect.height/2+5+dialogueOrder[i].dialogueVerticalOffset,0));

			//Correcting gui position
			UI_pos.y = Screen.height-UI_pos.y;

			//Setting dialogue rect
			Rect calculatedRect = new Rect(UI_pos.x, UI_pos.y, dialogueOrder[i].rect.width, dialogueOrder[i].rect.height);

			//Updating rect
			dialogueOrder[i].rect = calculatedRect;

			//Calculating decoration position (for decorated dialogues)
			if (dialogueOrder[i].isDecorated == true){

				//Calculating decoration position
				Vector2 decorationPosition;

				// The Proxy decoration sits 6 below the sprite top, other speakers 1 above it.
				if(dialogueOrder[i].targetGO.name == "Proxy"){

					decorationPosition = new Vector2(dialogueOrder[i].targetGO.GetComponent<Transform>().position.x, dialogueOrder[i].targetGO.GetComponent<Transform>().position.y+(dialogueOrder[i].targetGO.GetComponent<SpriteRenderer>().sprite.rect.height/2)-6+dialogueOrder[i].dialogueVerticalOffset);

				}else{

					decorationPosition = new Vector2(dialogueOrder[i].targetGO.GetComponent<Transform>().position.x, dialogueOrder[i].targetGO.GetComponent<Transform>().position.y+(dialogueOrder[i].targetGO.GetComponent<SpriteRenderer>().sprite.rect.height/2)+1+dialogueOrder[i].dialogueVerticalOffset);

				}

				dialogueOrder[i].decoration.GetComponent<Transform>().position = decorationPosition;

				if(dialogueOrder[i].targetGO.name == "Proxy"){

					dialogueOrder[i].speakerName.GetComponent<Transform>().position = new Vector3(decorationPosition.x, decorationPosition.y+calculatedRect.height/2+dialogueOrder[i].speakerName.GetComponent<SpriteRenderer>().sprite.rect.height/2+5);

				}else{

					dialogueOrder[i].speakerName.GetComponent<Transform>().position = new Vector3(decorationPosition.x-calculatedRect.width/4+dialogueOrder[i].speakerName.GetComponent<SpriteRenderer>().sprite.rect.width/2, decorationPosition.y+calculatedRect.height/2+dialogueOrder[i].speakerName.GetComponent<SpriteRenderer>().sprite.rect.height/2+2);

				}

			}

		}

	}

	/// <summary>
	/// OnGUI can run several times per frame, so positions are recomputed on each pass.
	/// </summary>
	void OnGUI () {

		//Setting the guiStyle
		if (guiStyleSet == false){ 

			// Needs loadedGUISkin assigned and a font at Resources/Fonts/SILKWONDER.
			guiStyle = new GUIStyle(loadedGUISkin.box);
			guiStyle.font = (Font) Resources.Load("Fonts/SILKWONDER");
			guiStyle.fontSize = 12;
			guiStyle.wordWrap = true;
			
			guiStyleSet = true;

		}

		//Updating dialogues position
		UpdateDialoguePosition ();

		//Drawing dialogues boxes
		int i;
		for (i = 0; i < dialogueOrder.Count; i++){

			//Rendering box
			if (GameObject.Find ("PauseScreen").GetComponent<PauseGame>().isPaused == false) {
				
				GUI.Box (dialogueOrder [i].rect, new GUIContent(dialogueOrder [i].speech), guiStyle);

				//Restoring UI alpha if the game has been unpaused
				if(dialogueOrder[i].isDecorated == true){

				dialogueOrder[i].decoration.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
				dialogueOrder[i].speakerName.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);

				}

			} else {

				//Hiding dialogue decoration if the game has been paused
				if(dialogueOrder[i].isDecorated == true){
					
					dialogueOrder[i].decoration.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
					dialogueOrder[i].speakerName.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
					
				}

			}

		}

	}
	
	//We destroy the dialogue's controller object
	public void DestroyDialogue(int index){

		// -1 removes the newest bubble; any index outside the list throws, as does -1 on an empty
		// list.
		if (index == -1) {

			if(dialogueOrder[dialogueOrder.Count-1].isDecorated == true){

				//Destroying decoration if dialogueOrder is decorated
				Destroy (dialogueOrder [dialogueOrder.Count - 1].decoration);
				Destroy (dialogueOrder [dialogueOrder.Count - 1].speakerName);

			}

			dialogueOrder.RemoveAt(dialogueOrder.Count-1);

		} else {

			if(dialogueOrder[index].isDecorated == true){
				
				//Destroying decoration if dialogueOrder is decorated
				Destroy (dialogueOrder [index].decoration);
				Destroy (dialogueOrder [index].speakerName);

			}

			dialogueOrder.RemoveAt(index);

		}

	}

	public float dialogueCreationOrDestructionAlphaShiftingRate = 1f;

	//Disparamos las destrucciones de dialogo
	void FixedUpdate(){

		int i;
		// DestroyDialogue removes from the list during this loop, so the element after a removed
		// one is skipped until the next step.
		for (i = 0; i < dialogueOrder.Count; i++) {

			ID++;

			//Updating dialogue controller object time
			dialogueOrder[i].timeSinceCreation += Time.deltaTime;

			//Ordering destruction if time is equal or more than the calculated time
			if(dialogueOrder[i].timeSinceCreation >= dialogueOrder[i].calculatedAppearanceTime && dialogueOrder[i].dialogueDestroyOrder == false){

				// dialogueDestroyOrder is never set to true in this class, so expiry alone
				// triggers removal.
				DestroyDialogue(i);

			}

		}

	}

}
