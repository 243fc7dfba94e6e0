/*
 * Tints this sprite a solid colour for a set time by switching its shader to GUI/Text Shader, then
 * restores Sprites/Default and white. It also starts AlphaIncrease when the object touches
 * "AlphaIncreaseBorder" and fires the Animator's surprise trigger.
 */
using UnityEngine;

public class Effects : MonoBehaviour {

	private bool illuminationOrder = false;
	private bool spriteIlluminated = false;
	private float illuminationTime = 0;
	private float timeSinceIlluminationOrder = 0;
	private SpriteRenderer myRenderer;
	private Color illuminationColor = new Color(1f,1f,1f,1f);
	private Shader shaderGUItext;
	private Shader shaderSpritesDefault;

	void Start () {
	
		GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
		myRenderer = gameObject.GetComponent<SpriteRenderer>();

		//Creating shaders
		shaderGUItext = Shader.Find("GUI/Text Shader");
		shaderSpritesDefault = Shader.Find("Sprites/Default");

	}
	
	private void colorSprite(Color color) {
		myRenderer.material.shader = shaderGUItext;
		myRenderer.color = color;
	}
	
	private void normalSprite() {
		myRenderer.material.shader = shaderSpritesDefault;
		myRenderer.color = Color.white;
	}

	/// <summary>
	/// A call during a running flash replaces the colour and duration but keeps the elapsed time
	/// and the colour already shown; e.g. Illuminate(0.5) and then, at 0.3, Illuminate(1, red)
	/// keeps the first colour until 1.0.
	/// </summary>
	public void Illuminate(float time, Color? color = null){

		// Null selects opaque white.
		if (color == null) {

			illuminationColor = new Color(1f, 1f, 1f, 1f);

		} else {

			illuminationColor = color.Value;

		}

		illuminationOrder = true;
		illuminationTime = time;
		
	}

	//Corrector de AlphaIncrease
	void OnTriggerEnter2D(Collider2D collider){

		switch (collider.name) {

		case "AlphaIncreaseBorder":

			//Increasing master alpha
			GetComponent<AlphaIncrease>().StartAlphaIncrease();

			break;

		}

	}

	//Surprise reaction animation
	public void Surprise(){

		GetComponent<Animator> ().SetTrigger ("isSurprised");

	}

	void FixedUpdate () {

		if(illuminationOrder == true){

			timeSinceIlluminationOrder += Time.deltaTime;

			//Illuminating
			if(spriteIlluminated == false){

				colorSprite(illuminationColor);
				spriteIlluminated = true;

			}

			//If time for illumination is superior than the given
			if(timeSinceIlluminationOrder >= illuminationTime){
				
				normalSprite();
				spriteIlluminated = false;
				timeSinceIlluminationOrder = 0;
				illuminationOrder = false;
				illuminationTime = 0;
				
			}

		}
	}

	void OnDestroy(){

		// Reading renderer.material creates a per-object material instance, so it is destroyed
		// here with its owner.
		DestroyImmediate (GetComponent<SpriteRenderer> ().material);

	}

}
