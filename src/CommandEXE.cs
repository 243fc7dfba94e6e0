/*
 * Runs the whole elevator scene as one timed script keyed by the integer ID. On each FixedUpdate,
 * the case matching ID checks its wait condition. When the condition holds, the case zeroes the
 * shared timer, advances ID and fires one action on characters, props, lights, music or dialogue.
 * Start gathers scene objects by name, shows the start screen and lines the characters up, but
 * leaves ID at -1, which no case handles, so nothing moves until ID is set to 0 from outside. IDs
 * 0 to 266 run the same way every time and end with the player's shot. From 267 on, the
 * hostageShot string on the Maxwell object's Shooting component picks one of three branches that
 * reuse the same IDs, and playNextBGM reads that same string for its one choice of clip.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// This class executes the game commands sequentially.
/// </summary>
public class CommandEXE : MonoBehaviour {
	#region public data members
	/// <summary>
	/// Within this class it is set to true at one place only: case 301 of the branch where Jordy
	/// was shot, on the same step that starts the black fade. Nothing in this class reads it back.
	/// </summary>
	public bool gameEnded;		// Whether the game finished or not.
	#endregion

	#region private data members
	/// <summary>
	/// Shared by every command. FixedUpdate adds the step time on each tick, and each case that
	/// fires sets it back to 0, so every threshold counts from the previous command rather than
	/// from scene start. It also keeps growing while ID sits at -1, so once ID becomes 0 the
	/// 1-second test in case 0 can pass on the very first tick.
	/// </summary>
	private float timeSinceLastCommand;					// Keeps track of the time between each command.

	//CHARACTERS
	private GameObject maxwell;		// Reference to the Maxwell GameObject.
	/// <summary>
	/// Together with maxwell above, these seven character references are found by exact object name
	/// in Start, which also moves each one's parent transform. Later cases reach their Movement,
	/// Effects, HostageDeath, Shooting or special-function components through them, so a renamed
	/// scene object breaks the first command that uses it.
	/// </summary>
	private GameObject aleph;		// Reference to the Aleph GameObject.
	private GameObject jordy;		// Reference to the Jordy GameObject.
	private GameObject zakary;		// Reference to the Zakary GameObject.
	private GameObject oden;		// Reference to the Oden GameObject.
	private GameObject amelie;		// Reference to the Amelie GameObject.
	/// <summary>
	/// Laurie's last command is the Die(true) call at case 39. Before that she only enters at case
	/// 6 and speaks once at case 28; later lines mention her only as text and as a possible
	/// hostageShot value.
	/// </summary>
	private GameObject laurie;      // Reference to the Laurie GameObject.

	/// <summary>
	/// Used only in the three endings: its AudioSource plays at case 267 of the Jordy branch, its
	/// ProxySpecialFunctions shows and hides the true form there, and its ProxyLostOrWon component
	/// shows the final won or lost screen.
	/// </summary>
	private GameObject proxy;		// Reference to the Proxy GameObject.
	/// <summary>
	/// The door is opened at case 2, closed at case 14 and faded out with the ceiling at case 15;
	/// no later command touches it.
	/// </summary>
	private GameObject door;		// Reference to the Door GameObject.
	/// <summary>
	/// Only faded at case 15. The sound at case 19 comes from a child named Ceiling found under the
	/// elevator at that moment, not from this reference, so the two may be different objects.
	/// </summary>
	private GameObject ceiling;		// Reference to the Ceiling GameObject.
	/// <summary>
	/// Holds the Shake component, the AudioSource played at case 18, and the children named Ceiling
	/// and LightManager. Cases look those children up by name each time they need them instead of
	/// caching them.
	/// </summary>
	private GameObject elevator;	// Reference to the Elevator GameObject.
	/// <summary>
	/// Both the Say and ProxySays calls and most of the waits go through this one component: many
	/// cases use its GetLastMessageAppearanceTime value as their threshold, so dialogue pacing is
	/// decided inside DialogueEXE rather than here.
	/// </summary>
	private DialogueEXE dialogueEXE;			// Reference to the general dialogue system.
	/// <summary>
	/// Supplies playBGM for playNextBGM, the bgmClips list whose Count bounds bgmIndex, and
	/// StopCurrentBGM, which case 263 calls once the player has decided.
	/// </summary>
	private AudioPlayer audioPlayer;			// Reference to the audio player.
	/// <summary>
	/// Starts at 0 as an int field default and is changed only inside playNextBGM, so the n-th call
	/// in a run plays clip n-1 until the special handling at index 8.
	/// </summary>
	private int bgmIndex;			// Index of the next bgm to play.
	/// <summary>
	/// Index of the step FixedUpdate tests next. -1 matches no case, so the scene idles there.
	/// Values 0 to 266 select the common sequence, and 267 upward select a step inside whichever
	/// ending hostageShot picks. Past the last case of a branch nothing matches and the script
	/// stays idle.
	/// </summary>
	public int ID = -1;				// ID of the next command to execute.
	#endregion
	
	/// <summary>
	/// Retrieve all the references, show the start screen and place the characters.
	/// </summary>
	private void Start()
	{
		// Setting -1 here overrides any value given to the public field in the Inspector, so every
		// run starts idle behind the start screen regardless of scene data.
		ID = -1;

		// GameObject.Find returns only active objects, so each of these must exist and be active
		// under this exact name when Start runs. A null result is not caught here and only
		// surfaces when a later command dereferences it.
		maxwell = GameObject.Find ("Maxwell");
		aleph = GameObject.Find ("Aleph");
		jordy = GameObject.Find ("Jordy");
		zakary = GameObject.Find ("Zakary");
		oden = GameObject.Find ("Oden");
		amelie = GameObject.Find ("Amelie");
		laurie = GameObject.Find ("Laurie");
		proxy = GameObject.Find ("Proxy");
		door = GameObject.Find ("Door");
		ceiling = GameObject.Find ("Ceiling");
		elevator = GameObject.Find ("Elevator");
		// Both components are taken from the single object named Systems, so AudioPlayer and
		// DialogueEXE must sit on that same object.
		audioPlayer = GameObject.Find ("Systems").GetComponent<AudioPlayer> ();
		dialogueEXE = GameObject.Find ("Systems").GetComponent<DialogueEXE> ();

        // StartScreen is looked up among this object's children; RestartScreen at the ends of the
        // losing branches is found the same way.
        transform.FindChild("StartScreen").gameObject.SetActive(true);

        // Characters are stacked by height in entry order: Zakary is highest at y -23, then Jordy,
        // Aleph, Laurie, Amelie and Oden, with Maxwell lowest at -150. This matches the order of
        // their MoveUp commands in cases 1, 3, 4, 6, 7, 10 and 12. Each position is set on the
        // character's parent transform, not on the found object itself.
        zakary.transform.parent.GetComponent<Transform>().position = new Vector2(119, -23f);
        jordy.transform.parent.GetComponent<Transform>().position = new Vector2(100f, -43f);
        aleph.transform.parent.GetComponent<Transform>().position = new Vector2(90f, -63f);
        laurie.transform.parent.GetComponent<Transform>().position = new Vector2(100f, -83f);
        amelie.transform.parent.GetComponent<Transform>().position = new Vector2(113f, -103f);
        oden.transform.parent.GetComponent<Transform>().position = new Vector2(97f, -123f);
        maxwell.transform.parent.GetComponent<Transform>().position = new Vector2(100f, -150f);
    }
	
	/// <summary>
	/// Plays the next music.
	/// </summary>
	private void playNextBGM(){
		//Check bgmIndex
		if(bgmIndex == 8){
			//If Maxwell killed Jordy, the next bgm is plays the Maxwell sad music.
			if(maxwell.GetComponent<Shooting>().hostageShot == "Jordy"){
				// Reached only on the call made while bgmIndex is 8. Eight calls occur in the
				// common sequence (cases 0, 42, 69, 123, 164, 206, 234 and 255), so with more than
				// eight clips the ninth call lands here. That ninth call is case 276 of the branch
				// where Jordy was shot, which plays clip 9. The other two branches make their
				// ninth call at case 267, take the else path and play clip 8.
				audioPlayer.playBGM(9);
				bgmIndex++;
			}
			//Else it plays the lost music
			else{
				audioPlayer.playBGM(8);
				bgmIndex++;
			}
		}
		else{
			// The usual path plays the clip at bgmIndex and steps forward, so calls play 0, 1, 2
			// and so on. The reset after it triggers only when the index equals the clip count
			// exactly. For example, with 10 clips the index is 9 after the ninth call and returns
			// to 0 only after a tenth call plays clip 9.
			audioPlayer.playBGM(bgmIndex);
			bgmIndex++;
		}
		//If bgmIndex is on the range max, reset it to 0
		if(bgmIndex == audioPlayer.bgmClips.Count)
			bgmIndex = 0;
	}
	
	/// <summary>
	/// Executes the game's commands.
	/// </summary>
	private void FixedUpdate () 
	{
		//We increment until a certain value because commands might have long durations between each other
		//Each command is identified by an ID, the following switch block runs the commands corresponding to those IDs
		timeSinceLastCommand += Time.deltaTime;

		//Switch block where every case corresponds to a command
		switch (ID) {
		#region This part is common to the 3 endings
		// Inside FixedUpdate, Time.deltaTime returns the fixed step, so at Unity's default 0.02 s
		// this 1-second wait is about 50 ticks. Every case has the same shape: test the wait, set
		// the timer to 0 and increment ID, then act. Because ID moves before the action, each
		// action runs once, and the next case starts timing from this tick.
		case 0:		// Plays the first music
			if(timeSinceLastCommand >= 1f){
				timeSinceLastCommand = 0;
				ID++;
				playNextBGM();
			}
			break;
		// The 5-second wait is measured from the first music start in case 0, roughly 250 ticks at
		// 0.02 s. The two numbers passed to MoveUp are interpreted by Movement.
		case 1:		// Zakary enters the elevator
			if (timeSinceLastCommand >= 5f) 
			{
				timeSinceLastCommand = 0;
				ID++; 
				zakary.GetComponent<Movement>().MoveUp(20,130);
			}
			break;
		// Measured from Zakary's MoveUp, so the door opens 1 s into his walk rather than after it.
		case 2: 	// The door opens
			if (timeSinceLastCommand >= 1f) 
			{
				timeSinceLastCommand = 0;
				ID++; 
				door.GetComponent<DoorControl>().Open();
			}
			break;
		// Jordy starts 3 s after the door-open call, whether or not the door animation has
		// finished.
		case 3:		// Jordy enters the elevator
			if (timeSinceLastCommand >= 3f) 
			{
				timeSinceLastCommand = 0;
				ID++;
				jordy.GetComponent<Movement>().MoveUp (20, 190);
			}
			break;
		case 4:		// Aleph enters the elevator
			if (timeSinceLastCommand >= 2f) 
			{
				timeSinceLastCommand = 0;
				ID++;
				aleph.GetComponent<Movement>().MoveUp (20, 210);
			}
			break;
		// Unlike the timed cases, this one waits on Zakary's Movement reporting the exact string
		// "Stop", meaning the MoveUp begun at case 1 has ended. It can therefore fire after any
		// delay, and the timer it resets may hold a large value. Zakary then walks left toward the
		// panel.
		case 5: 	// Zakary goes next to the control panel
			if (zakary.GetComponent<Movement>().GetDirection() == "Stop") 
			{
				timeSinceLastCommand = 0;
				ID++;
				zakary.GetComponent<Movement>().MoveLeft (20, 70);
			}
			break;
		// Counted from the moment Zakary turned at case 5, however long the wait for his stop
		// took.
		case 6:		// Laurie enters the elevator
			if (timeSinceLastCommand >= 2f) 
			{
				timeSinceLastCommand = 0;
				ID++;
				laurie.GetComponent<Movement>().MoveUp (20, 200);
			}
			break; 
		case 7:		// Amelie enters the elevator
			if (timeSinceLastCommand >= 2f) 
			{
				timeSinceLastCommand = 0;
				ID++;
				amelie.GetComponent<Movement>().MoveUp (20, 200);
			}
			break;   
		// Waits on Jordy's MoveUp from case 3 to report "Stop", then sends him left. The two cases
		// in between may already have run, since nothing ties his stop to their timing.
		case 8:		// Jordy goes next to the control panel
			if (jordy.GetComponent<Movement>().GetDirection() == "Stop") 
			{
				timeSinceLastCommand = 0;
				ID++;
				jordy.GetComponent<Movement>().MoveLeft (20, 60);
			}
			break;
		// Aleph's upward move began at case 4. This check waits for it to stop and then moves
		// Aleph right, while Zakary, Jordy and Oden turn left.
		case 9: 	//Aleph goes next to the control panel
			if (aleph.GetComponent<Movement>().GetDirection() == "Stop") 
			{
				timeSinceLastCommand = 0;
				ID++;
				aleph.GetComponent<Movement>().MoveRight (20, 70);
			}
			break;
		// Oden only starts entering after the Aleph stop check above has fired, plus 1 s, so a
		// slow Aleph delays all later entries.
		case 10: 	//Oden enters the elevator
			if (timeSinceLastCommand >= 1f) 
			{
				timeSinceLastCommand = 0;
				ID++;
				oden.GetComponent<Movement>().MoveUp (20, 190);
			}
			break;
		// Amelie's MoveUp from case 7 must report "Stop" before she moves right to her place.
		case 11:	//Amelie go next to the control panel
			if (amelie.GetComponent<Movement>().GetDirection() == "Stop") 
			{
				timeSinceLastCommand = 0;
				ID++;
				amelie.GetComponent<Movement>().MoveRight (20, 40);
			}
			break;
		case 12: 	//Maxwell enters the elevator
			// The int literal 1 is converted for the float compare and behaves like 1f.
			if (timeSinceLastCommand >= 1) 
			{
				timeSinceLastCommand = 0;
				ID++;
				maxwell.GetComponent<Movement>().MoveUp (20, 220);
			}
			break;
		// Oden's stop check is the last one. Laurie's move from case 6 and Maxwell's from case 12
		// are never waited on, so nothing later depends on their arrival.
		case 13: 	//Oden goes next to the control panel
			if (oden.GetComponent<Movement>().GetDirection() == "Stop") 
			{
				timeSinceLastCommand = 0;
				ID++;
				oden.GetComponent<Movement>().MoveLeft (20, 50);
			}
			break;
		case 14: 	//The door closes
			// The door closes 6 s after Oden's turn, a fixed time after the last movement command,
			// with no check that the other characters have stopped.
			if (timeSinceLastCommand >= 6f) 
			{
				timeSinceLastCommand = 0;
				ID++;
				door.GetComponent<DoorControl>().Close();
			}
			break;
		case 15:	//The door disappears
			// The literal 1.5 is a double; the float timer is widened for the compare, so the test
			// behaves like 1.5f. Door and ceiling fade on the same tick.
			if (timeSinceLastCommand >= 1.5) {
				timeSinceLastCommand = 0;
				ID++;
				door.GetComponent<AlphaDecrease>().StartAlphaDecrease();
				ceiling.GetComponent<AlphaDecrease>().StartAlphaDecrease();
			}
			break;
		case 16:	//Zakary wants to go to the fourth floor
			// Zakary's request comes 3 s after the fades start; its third argument is 0f like most
			// Say calls here.
			if (timeSinceLastCommand >= 3f) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (zakary, "4th floor, please.", 0f, true, 0f);
			}
			break;
		case 17: 	// Oden pushes the button
			// The button press follows Zakary's line by a fixed 1 s rather than by the dialogue's
			// own timing.
			if (timeSinceLastCommand >= 1f) {
				timeSinceLastCommand = 0;
				ID++;
				oden.GetComponent<OdenSpecialFunctions>().PressButton();
			}
			break;
		case 18: 	// The first shake
			// First of six Shake.StartShaking calls (cases 18, 19, 20, 24, 25 and 26), each with
			// its own pair of arguments. The elevator's own AudioSource starts on the same step.
			if (timeSinceLastCommand >= 1.25) {
				timeSinceLastCommand = 0;
				ID++;
				elevator.audio.Play ();
				elevator.GetComponent<Shake>().StartShaking(1.5f, 1f);				
			}
			break;
		case 19: 	// The second shake
			// The longest gap in the shake run: 10 s after the first shake. The sound plays from
			// the elevator's child named Ceiling, found by name at this moment.
			if (timeSinceLastCommand >= 10) {
				timeSinceLastCommand = 0;
				ID++;
				elevator.transform.FindChild ("Ceiling").gameObject.audio.Play ();
				elevator.GetComponent<Shake>().StartShaking(2f, 3f);				
			}
			break;
		case 20: 	// The third shake
			// Third shake, 3 s after the second; no sound is started with it.
			if (timeSinceLastCommand >= 3) {
				timeSinceLastCommand = 0;
				ID++;
				elevator.GetComponent<Shake>().StartShaking(3f, 2f);				
			}
			break;
		case 21: 	//First sentence of surprise
			// Cases 21 to 23 increment ID before zeroing the timer, the reverse of the other
			// cases. Both happen before the action on the same tick, so the result is identical.
			// The three exclamations come 0.25 s apart and each passes 5f as the third argument.
			if (timeSinceLastCommand >= 0.25) {
				ID++;
				timeSinceLastCommand = 0;
				dialogueEXE.Say (aleph, "What's happening ?!", 5f, true, 0f);
			}
			break;
		case 22:  	//Second sentence of surprise
			if (timeSinceLastCommand >= 0.25) {
				ID++;
				timeSinceLastCommand = 0;
				dialogueEXE.Say (amelie, "What's the matter ?!", 5f, true, 0f);
			}
			break;
		case 23:  	//Third sentence of surprise
			if (timeSinceLastCommand >= 0.25) {
				ID++;
				timeSinceLastCommand = 0;
				dialogueEXE.Say (zakary, "What the hell is that ?!", 5f, true, 0f);
			}
			break;
		case 24: 	// The fourth shake
			// Fourth shake, 1.25 s after the last exclamation; the 3-second wait of case 25
			// follows it.
			if (timeSinceLastCommand >= 1.25) {
				timeSinceLastCommand = 0;
				ID++;
				elevator.GetComponent<Shake>().StartShaking(4f, 3f);
			}
			break;

		case 25:	// The fifth shake
			// Fifth shake, 3 s after the fourth.
			if (timeSinceLastCommand >= 3) {
				timeSinceLastCommand = 0;
				ID++;
				elevator.GetComponent<Shake>().StartShaking(3f, 1f);
			}
			break;
		case 26:	// The sixth shake
			// Sixth and last shake, 1 s after the fifth; its arguments repeat those of case 18.
			if (timeSinceLastCommand >= 1) {
				timeSinceLastCommand = 0;
				ID++;
				elevator.GetComponent<Shake>().StartShaking(1.5f, 1f);
			}
			break;
		case 27:	//Beginning of the dialogues about the elevator's block
			// Dialogue begins 2 s after the last shake. Cases 27 to 32 space lines by fixed waits
			// of 0.5 to 2 s rather than by the dialogue's own timing.
			if (timeSinceLastCommand >= 2f) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say(oden, "Is everyone safe?", 0f, true, 0f);
			}
			break;
		case 28:
			if (timeSinceLastCommand >= 2f) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (laurie, "Yes, I guess so.", 0f, true, 0f);
			}
			break;
		case 29:
			if (timeSinceLastCommand >= 1.5) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (oden, "The elevator must have been stuck.", 0f, true, 0f);
			}
			break;
		case 30:
			if (timeSinceLastCommand >= 1.5) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (aleph, "What did you say ?", 0f, true, 0f);
			}
			break;
		case 31:
			if (timeSinceLastCommand >= 0.5) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (amelie, "You can't be serious!", 0f, true, 0f);
			}
			break;
		case 32:
			if (timeSinceLastCommand >= 2f) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "Please stay quiet.", 0f, true, 0f);
			}
			break;
		case 33:
			// First wait taken from GetLastMessageAppearanceTime. The value is read again on every
			// tick and compared with the time since case 32 spoke, so the gap follows whatever
			// DialogueEXE reports for the last message instead of a number written here.
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (oden, "This usually happens, I'm a maintenance worker in this building, a signal will be triggered and responsibles will come fix it.", 7f, true, 0f);
			}
			break;
		case 34:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (zakary, "What a poor technical maintenance you have in here.", 4f, true, 0f);
			}
			break;
		case 35:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (jordy, "You should fix things beforehand instead of putting people in danger!", 4f, true, 0f);
			}
			break;
		case 36:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "Please everyone, complaining won't do any good. Let's keep quiet until rescue comes.", 0f, true, 0f);
			}
			break;
		case 37:
			// Adds 1 s on top of the dialogue-derived wait. If GetLastMessageAppearanceTime
			// returns 3.2, this fires 4.2 s after case 36. The eight delays add up to
			// 0.5+0.1+0.1+0.5+0.1+0.1+0.1+0.15 = 1.65 s; every power cut in the common sequence
			// uses this same list.
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime() + 1f) {
				timeSinceLastCommand = 0;
				ID++;
				//List for the first power cut
				List<float> delayQueue1 = new List<float>();
				delayQueue1.Add(0.5f);
				delayQueue1.Add(0.1f);
				delayQueue1.Add(0.1f);
				delayQueue1.Add(0.5f);
				delayQueue1.Add(0.1f);
				delayQueue1.Add(0.1f);
				delayQueue1.Add(0.1f);
				delayQueue1.Add(0.15f);
							
				// Each power cut builds a new list, hands it to LightManager with SetDelayQueue
				// and then calls SwitchLight. Both calls find the LightManager child under the
				// elevator by name.
				elevator.transform.FindChild("LightManager").GetComponent<LightManager>().SetDelayQueue(delayQueue1);
				elevator.transform.FindChild("LightManager").GetComponent<LightManager>().SwitchLight();
				
			}
			break;
		case 38:
			// The 2-second wait exceeds the 1.65 s the delays add up to. Cuts come in pairs, and
			// throughout the common sequence the Say calls that pass false as the fourth argument
			// are exactly the ones made between the two cuts of a pair, like this one.
			if (timeSinceLastCommand >= 2f) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (aleph, "Oh no, not the lights!", 0f, false, 0f);
			}
			break;
		case 39:
			// Laurie's death falls between the two cuts of the first pair. Each death in the
			// common sequence (cases 39, 162, 203, 231 and 252) falls inside such a pair and
			// passes true to Die.
			if (timeSinceLastCommand >= 2f) {
				timeSinceLastCommand = 0;
				ID++;
				laurie.GetComponent<HostageDeath>().Die(true);
			}
			break;
		case 40:
			// Second cut of the pair opened at case 37, 7 s after the death, using an identical
			// delay list. After each pair's closing cut, playNextBGM follows within two steps
			// (cases 42, 69, 123, 164, 206, 234 and 255).
			if (timeSinceLastCommand >= 7f) {
				timeSinceLastCommand = 0;
				ID++;
				//List for the recovery of electricity
				List<float> delayQueue2 = new List<float>();
				delayQueue2.Add(0.5f);
				delayQueue2.Add(0.1f);
				delayQueue2.Add(0.1f);
				delayQueue2.Add(0.5f);
				delayQueue2.Add(0.1f);
				delayQueue2.Add(0.1f);
				delayQueue2.Add(0.1f);
				delayQueue2.Add(0.15f);
				
				elevator.transform.FindChild("LightManager").GetComponent<LightManager>().SetDelayQueue(delayQueue2);
				elevator.transform.FindChild("LightManager").GetComponent<LightManager>().SwitchLight();
			}
			break;
		case 41:
			// Reactions are staggered: Maxwell and Aleph here, Amelie and Oden 0.1 s later
			// together with the music change, and Zakary another 0.1 s after that.
			if (timeSinceLastCommand >= 2) {
				timeSinceLastCommand = 0;
				ID++;
				maxwell.GetComponent<Effects>().Surprise();
				aleph.GetComponent<Effects>().Surprise();
			}
			break;
		case 42:
			if (timeSinceLastCommand >= 0.1) {
				timeSinceLastCommand = 0;
				ID++;
				// Second music call; with bgmIndex at 1 it plays clip 1.
				playNextBGM();
				amelie.GetComponent<Effects>().Surprise();
				oden.GetComponent<Effects>().Surprise();
			}
			break;
		case 43:
			if (timeSinceLastCommand >= 0.1) {
				timeSinceLastCommand = 0;
				ID++;
				zakary.GetComponent<Effects>().Surprise();
			}
			break;
		case 44:
			// A fixed 1 s after the last reaction. From the next case on, lines chain through
			// GetLastMessageAppearanceTime until case 59.
			if (timeSinceLastCommand >= 1f) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "Wh...wh..what is this!", 0f, true, 0f);
			}
			break;
		case 45:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (aleph, "Is she dead ?!", 0f, true, 0f);
			}
			break;
		case 46:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (zakary, "How could it be?!", 0f, true, 0f);
			}
			break;
		case 47:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (jordy, "Hanging ?!", 0f, true, 0f);
			}
			break;
		case 48:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (oden, "But... but.. but she was alive seconds ago.", 0f, true, 0f);
			}
			break;
		case 49:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (amelie, "Please anyone, tell me what's going on.", 0f, true, 0f);
			}
			break;
		case 50:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (zakary, "ANYONE! PLEASE HELP!!", 0f, true, 0f);
			}
			break;
		case 51:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (zakary, "PLEASE! THERE'S SOMEONE DEAD IN HERE!!", 0f, true, 0f);
			}
			break;
		case 52:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (jordy, "ANYONE OUTSIDE! WE NEED HELP!!", 0f, true, 0f);
			}
			break;
		case 53:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (aleph, "But wait a second.", 0f, true, 0f);
			}
			break;
		case 54:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (aleph, "She got hanged from the neck. She can't do that by herself in few seconds.", 0f, true, 0f);
			}
			break;
		case 55:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (amelie, "What do you mean ?", 0f, true, 0f);
			}
			break;
		case 56:
			// Adds 1 s beyond the dialogue-derived wait before Maxwell's conclusion, a longer
			// pause than the surrounding chained lines.
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()+1f) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "This means there's a murderer inside this elevator.", 0f, true, 0f);
			}
			break;
		case 57:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (oden, "A murderer ? ", 0f, true, 0f);
			}
			break;
		case 58:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "However, this murderer isn't like anything I've seen before.", 0f, true, 0f);
			}
			break;
		case 59:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "We should be ready to experience death at any moment.", 0f, true, 0f);
			}
			break;
		case 60:
			// Opens the second pair of cuts, 1 s past the last line's dialogue time; the pair
			// closes at case 68.
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()+1f) {
				timeSinceLastCommand = 0;
				ID++;
				//List for the second power cut
				List<float> delayQueue3 = new List<float>();
				delayQueue3.Add(0.5f);
				delayQueue3.Add(0.1f);
				delayQueue3.Add(0.1f);
				delayQueue3.Add(0.5f);
				delayQueue3.Add(0.1f);
				delayQueue3.Add(0.1f);
				delayQueue3.Add(0.1f);
				delayQueue3.Add(0.15f);
				
				elevator.transform.FindChild("LightManager").GetComponent<LightManager>().SetDelayQueue(delayQueue3);
				elevator.transform.FindChild("LightManager").GetComponent<LightManager>().SwitchLight();	
			}
			break;
		case 61:
			// Said between the cuts, so it passes false, like every Say inside a pair.
			if (timeSinceLastCommand >= 2) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (zakary, "Oh no, not again!", 0f, false, 0f);
			}
			break;
		case 62:
			// ProxySays takes no speaker object, unlike Say; its remaining arguments follow the
			// same order as Say's. This first Proxy line passes 2.5f, and the following Proxy
			// lines pass 0f and chain on GetLastMessageAppearanceTime.
			if (timeSinceLastCommand >= 5f) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.ProxySays("Good evening, my dear hostages.", 2.5f, true, 0f);
			}
			break;
		case 63:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.ProxySays("Let me introduce myself.\nMy name is Proxy, I kill people for fun, I really enjoy murdering those who don't appreciate their lives, just like you, my dear hostages.", 0f, true, 0f);
			}
			break;
		case 64:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.ProxySays("I guess you can't call me Human, I'm a bit different from you, a more advanced being.", 0f, true, 0f);
			}
			break;
		case 65:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.ProxySays("Today, I want to test how smart I am. In other words, I want to make sure I kill everyone of you, one by one, while keeping myself hidden inside one of you.", 0f, true, 0f);
			}
			break;
		case 66:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.ProxySays("Today, you will put your intellect and deductive skills into test.\nIf you care about your life, kill the intruder who I am inside, before I kill you, my dear hostages.", 0f, true, 0f);
			}
			break;
		case 67:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.ProxySays("Let this game begin, my dear hostages.", 0f, true, 0f);
			}
			break;
		case 68:
			// Closes the pair opened at case 60, 6 s after Proxy's last line. This pair has no
			// death inside it, and its only Say call passes false.
			if (timeSinceLastCommand >= 6) {
				timeSinceLastCommand = 0;
				ID++;
				//List for third power cut
				List<float> delayQueue4 = new List<float>();
				delayQueue4.Add(0.5f);
				delayQueue4.Add(0.1f);
				delayQueue4.Add(0.1f);
				delayQueue4.Add(0.5f);
				delayQueue4.Add(0.1f);
				delayQueue4.Add(0.1f);
				delayQueue4.Add(0.1f);
				delayQueue4.Add(0.15f);
				
				elevator.transform.FindChild("LightManager").GetComponent<LightManager>().SetDelayQueue(delayQueue4);
				elevator.transform.FindChild("LightManager").GetComponent<LightManager>().SwitchLight();
			}
			break;
		case 69:
			if (timeSinceLastCommand >= 2f) {
				timeSinceLastCommand = 0;
				ID++;
				// Third music call, playing clip 2, on the same tick as Jordy's line.
				playNextBGM();
				dialogueEXE.Say (jordy, "Don't tell me this was the murderer!", 0f, true, 0f);
			}
			break;
		case 70:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (amelie, "Please anyone tell me this was a joke!\nTHIS CAN'T BE REAL!!", 0f, true, 0f);
			}
			break;
		case 71:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (aleph, "A murderer who kills people for fun...\nWhat kind of joke is this ?!", 0f, true, 0f);
			}
			break;
		case 72:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (oden, "His voice sounded like it came from every corner.", 0f, true, 0f);
			}
			break;
		case 73:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (zakary, "And why the hell does he end his sentences with \"my dear hostages\" ?!", 0f, true, 0f);
			}
			break;
		case 74:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "Everyone, I hope you understand in which situation we're in.", 0f, true, 0f);
			}
			break;
		case 75:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "We need to find inside which person Proxy is and kill him, before he kills us.", 0f, true, 0f);
			}
			break;
		case 76:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "We must agree upon a rule :\nEveryone must introduce himself.", 0f, true, 0f);
			}
			break;
		case 77:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "We might know who the murderer is by knowing his past.", 0f, true, 0f);
			}
			break;
		case 78:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "I hope everyone agrees with me.", 0f, true, 0f);
			}
			break;
		case 79:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (aleph, "Yes I do.", 0f, true, 0f);
			}
			break;
		case 80:
			// Cases 80 to 82 use a fixed 0.5 s gap instead of the dialogue timing, so the short
			// replies overlap quickly. Case 83 then waits 2 s and passes 1f.
			if (timeSinceLastCommand >= 0.5) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (oden, "Agree.", 0f, true, 0f);
			}
			break;
		case 81:
			if (timeSinceLastCommand >= 0.5) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (amelie, "No problem.", 0f, true, 0f);
			}
			break;
		case 82:
			if (timeSinceLastCommand >= 0.5) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (zakary, "Sounds legit.", 0f, true, 0f);
			}
			break;
		case 83:
			if (timeSinceLastCommand >= 2f) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (jordy, "Okay.", 1f, true, 0f);
			}
			break;
		case 84:
			// A fixed 3-second pause before Maxwell agrees, after Jordy's 1f line.
			if (timeSinceLastCommand >= 3f) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "Fine.", 0f, true, 0f);
			}
			break;
		case 85:
			// Introductions start here and mostly chain through GetLastMessageAppearanceTime up to
			// case 114; only cases 90 and 91 use fixed waits of 5 s and 2 s.
			if (timeSinceLastCommand >= 2) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "My name is Maxwell, I'm a 27 years old detective.", 0f, true, 0f);
			}
			break;
		case 86:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "I was classified by the FBI as one of the sharpest detectives in the world.", 0f, true, 0f);
			}
			break;
		case 87:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "Just to make sure you all know it, I'm holding a gun for defense purposes.", 0f, true, 0f);
			}
			break;
		case 88:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "I intend to use it right after I discover Proxy's true identity.", 0f, true, 0f);
			}
			break;
		case 89:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "Alright. I guess this is enough for an introduction.", 0f, true, 0f);
			}
			break;
		case 90:
			if (timeSinceLastCommand >= 5) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (oden, "Fine.", 0f, true, 0f);
			}
			break;
		case 91:
			if (timeSinceLastCommand >= 2) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (oden, "My name is Oden, a 44 years old maintenance worker in this building.", 0f, true, 0f);
			}
			break;
		case 92:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (oden, "I had to fix an electricity issue in the 6th floor.", 0f, true, 0f);
			}
			break;
		case 93:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (aleph, "My name is Aleph, a 25 years old teacher in Ishiyama high-school.", 0f, true, 0f);
			}
			break;
		case 94:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (jordy, "I'm Jordy, 30 years old.", 0f, true, 0f);
			}
			break;
		case 95:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (jordy, "I'm visiting this hospital to assist my final treatments as a \"mentally disturbed\", my dear friends.", 0f, true, 0f);
			}
			break;
		case 96:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (jordy, "I've been held in a mental hospital for 7 years, and finally got out last year.", 0f, true, 0f);
			}
			break;
		case 97:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (jordy, "I'm now classified as a cured patient. Please don't panic, my dear friends.", 0f, true, 0f);
			}
			break;
		case 98:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (zakary, "This hospital doesn't treat mental illness, Jordy.", 0f, true, 0f);
			}
			break;
		case 99:
			// The \n sequences put line breaks inside the message text and the \" sequences put
			// quote marks in it; the string is passed to Say unchanged.
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (jordy, "O... Oh! Really ? \nI didn't know that... \nmy bad! ", 0f, true, 0f);
			}
			break;
		case 100:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (amelie, "Well, anyways. I'm Amelie, a 17 years old student in Khawarizmy high-school.", 0f, true, 0f);
			}
			break;
		case 101:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (zakary, "My name is Zakary, 30 years old. I work as a software developer.", 0f, true, 0f);
			}
			break;
		case 102:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (zakary, "Just to let you all know, I'm holding a gun, and I have legal permission to keep it.", 0f, true, 0f);
			}
			break;
		case 103:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (jordy, "WHAT ?! a gun ?!", 0f, true, 0f);
			}
			break;
		case 104:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (jordy, "Give me a reason why I shouldn't suspect you for being Proxy.", 0f, true, 0f);
			}
			break;
		case 105:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (aleph, "But we haven't heard any gun shots since the beginning of the calamity.", 0f, true, 0f);
			}
			break;						
		case 106:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (jordy, "Maybe he's saving it to perform the last murder attempt. Who knows!", 0f, true, 0f);
			}
			break;
		case 107:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (zakary, "I'm holding it for defense purposes, with legal permission.", 0f, true, 0f);
			}
			break;
		case 108:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (zakary, "I've been part of an underground case, and so I suspect a gang is pursuing me these days.", 0f, true, 0f);
			}
			break;
		case 109:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (zakary, " Maxwell might understand my situation since he's a detective.", 0f, true, 0f);
			}
			break;
		case 110:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (jordy, "And what's with the number \"four\" you said upon entering the elevator ?", 0f, true, 0f);
			}
			break;
		case 111:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (zakary, "What do you mean ?", 0f, true, 0f);
			}
			break;
		case 112:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (jordy, "This number represents in Chinese, Korean and Japanese cultures death and calamities, my dear friends.", 0f, true, 0f);
			}
			break;
		case 113:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (jordy, "Are you trying to give us some indices, Proxy ?", 0f, true, 0f);
			}
			break;
		case 114:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				// This line passes 4f as the third argument while the chained lines around it pass
				// 0f.
				dialogueEXE.Say (jordy, "You can't fool me Zakary, I will definetly keep an eye on you!", 4f, true, 0f);
			}
			break;
		case 115:
			// Three extra seconds beyond the dialogue-derived wait, then the third pair of cuts
			// begins; it closes at case 122.
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()+3f) {
				timeSinceLastCommand = 0;
				ID++;
				//List for the fourth power cut
				List<float> delayQueue5 = new List<float>();
				delayQueue5.Add(0.5f);
				delayQueue5.Add(0.1f);
				delayQueue5.Add(0.1f);
				delayQueue5.Add(0.5f);
				delayQueue5.Add(0.1f);
				delayQueue5.Add(0.1f);
				delayQueue5.Add(0.1f);
				delayQueue5.Add(0.15f);
				
				elevator.transform.FindChild("LightManager").GetComponent<LightManager>().SetDelayQueue(delayQueue5);
				elevator.transform.FindChild("LightManager").GetComponent<LightManager>().SwitchLight();
			}
			break;
		case 116:
			if (timeSinceLastCommand >= 2) {
				timeSinceLastCommand = 0;
				ID++;
				// Cases 116 to 121 all sit between the cuts and pass false to Say.
				dialogueEXE.Say (zakary, "Oh please God, not again!", 0f, false, 0f);
			}
			break;
		case 117:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (zakary, "I'm sick of this!", 0f, false, 0f);
			}
			break;
		case 118:
			if (timeSinceLastCommand >= 2) {
				timeSinceLastCommand = 0;
				ID++;
				// The only Die call that passes false, and the only one whose character acts
				// again: Maxwell speaks at case 119, gets up at case 141, and aims and shoots
				// later.
				maxwell.GetComponent<HostageDeath>().Die(false);
			}
			break;
		case 119:
			if (timeSinceLastCommand >= 3) {
				timeSinceLastCommand = 0;
				ID++;
				// Passes 2.5f as the third argument; the next case waits on
				// GetLastMessageAppearanceTime measured from here.
				dialogueEXE.Say (maxwell, "AAAAAAAAAAAAAAAAAAAAAAAAARGH!", 2.5f, false, 0f);
			}
			break;
		case 120:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (oden, "Maxwell, are you okay ?!", 0f, false, 0f);
			}
			break;
		case 121:
			// A fixed 3.5 s instead of the dialogue timing before Maxwell's reply in the dark.
			if (timeSinceLastCommand >= 3.5) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "He took it!", 0f, false, 0f);
			}
			break;
		case 122:
			// Closing cut of the pair opened at case 115, 3 s after the last line in the dark.
			if(timeSinceLastCommand >= 3f){
				timeSinceLastCommand = 0;
				ID++;
				//List for the fifth power cut
				List<float> delayQueue6 = new List<float>();
				delayQueue6.Add(0.5f);
				delayQueue6.Add(0.1f);
				delayQueue6.Add(0.1f);
				delayQueue6.Add(0.5f);
				delayQueue6.Add(0.1f);
				delayQueue6.Add(0.1f);
				delayQueue6.Add(0.1f);
				delayQueue6.Add(0.15f);
				
				elevator.transform.FindChild("LightManager").GetComponent<LightManager>().SetDelayQueue(delayQueue6);
				elevator.transform.FindChild("LightManager").GetComponent<LightManager>().SwitchLight();
			}
		break;
		case 123:
			// Fourth music call, plain clip 3, made alone 1 s after the lights change and before
			// anyone speaks.
			if (timeSinceLastCommand >= 1f) {
				timeSinceLastCommand = 0;
				ID++;
				playNextBGM();
			}
			break;
		case 124:
			if (timeSinceLastCommand >= 1f) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "My arm! He torn off my arm!", 0f, true, 0f);
			}
			break;
		case 125:
			// This round of Surprise calls covers Aleph, then Amelie and Oden, then Zakary, each
			// 0.1 s apart, and leaves out Maxwell.
			if (timeSinceLastCommand >= 1f) {
				timeSinceLastCommand = 0;
				ID++;
				aleph.GetComponent<Effects>().Surprise();
			}
			break;
		case 126:
			if (timeSinceLastCommand >= 0.1) {
				timeSinceLastCommand = 0;
				ID++;
				amelie.GetComponent<Effects>().Surprise();
				oden.GetComponent<Effects>().Surprise();
			}
			break;
		case 127:
			if (timeSinceLastCommand >= 0.1) {
				timeSinceLastCommand = 0;
				ID++;
				zakary.GetComponent<Effects>().Surprise();
			}
			break;
		case 128:
			// The timer here counts from case 127, but the last Say call was at case 124, so the
			// threshold returned for that earlier message is compared against time since the last
			// reaction.
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "This hurts!", 0f, true, 0f);
			}
			break;
		case 129:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (amelie, "Is there anything we can do for you, sir ?", 5f, true, 0f);
			}
			break;
		case 130:
			// Two seconds beyond the dialogue-derived wait before Maxwell's reasoning begins.
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()+2f) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "Proxy... Now I get it.", 0f, true, 0f);
			}
			break;
		case 131:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "You're trying to play a mind game with me isn't it.", 5f, true, 0f);
			}
			break;
		case 132:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				// Cases 131 to 140 pass nonzero third arguments between 2f and 9f, unlike most
				// chained lines, while still waiting on GetLastMessageAppearanceTime between them.
				dialogueEXE.Say (maxwell, "Everyone, cases like this were encountered by the police several times before.", 6f, true, 0f);
			}
			break;
		case 133:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "The police found victims dead lying on the ground, with absolutely no evidence on them.", 8f, true, 0f);
			}
			break;
		case 134:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "They assumed it was done by a skilled serial killer.", 5f, true, 0f);
			}
			break;
		case 135:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "They then decided to close the cases, until last year, when the FBI assigned those cases to me.", 9f, true, 0f);
			}
			break;
		case 136:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "No doubt about it, Proxy was most likely the one who was murdering those people so far.", 9f, true, 0f);
			}
			break;
		case 137:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "It's obvious he wants me to take part in one of his games.", 7f, true, 0f);
			}
			break;
		case 138:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "That's probably the reason why he didn't choose to end my life right away.", 7f, true, 0f);
			}
			break;
		case 139:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "But this isn't the time for complaining and feeling the pain.", 5f, true, 0f);
			}
			break;
		case 140:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "it's just a hand.", 2f, true, 0f);
			}
			break;
		case 141:
			if (timeSinceLastCommand >= 1) {
				timeSinceLastCommand = 0;
				ID++;
				// Maxwell rises on a fixed 1-second wait after his last line, reversing the
				// Die(false) posture from case 118 as far as this class shows.
				maxwell.GetComponent<MaxwellSpecialFunctions>().GetUp();
			}
			break;
		case 142:
			if (timeSinceLastCommand >= 2) {
				timeSinceLastCommand = 0;
				ID++;
				// Aleph's accusation run (cases 142 to 148) mixes 0f with values from 4f to 7.5f
				// for the third argument.
				dialogueEXE.Say (aleph, "What tells us your saying is real ?", 4f, true, 0f);
			}
			break;
		case 143:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (aleph, "We don't even know whether you're a detective or not to begin with.", 7f, true, 0f);
			}
			break;
		case 144:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (aleph, "How about this :", 0f, true, 0f);
			}
			break;
		case 145:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (aleph, "YOU are Proxy.", 0f, true, 0f);
			}
			break;
		case 146:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (aleph, "You made it look like you're not the culprit by sacrificing your arm.", 7f, true, 0f);
			}
			break;
		case 147:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (aleph, "You did so to yourself in order to escape the probability of being the murderer.", 7.5f, true, 0f);
			}
			break;
		case 148:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (aleph, "As long as you're not dead, you'll always stay suspected as the murderer.", 6.5f, true, 0f);
			}
			break;
		case 149:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (jordy, "Yea, Proxy is definitely him, my dear friends!", 4f, true, 0f);
			}
			break;
		case 150:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "What you said is totally logical.", 3f, true, 0f);
			}
			break;
		case 151:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "However,", 1.5f, true, 0f);
			}
			break;
		case 152:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "I'm afraid if you accuse me of being Proxy,", 4.5f, true, 0f);
			}
			break;
		case 153:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "your chances of revealing his true identity are dramatically going to decrease.", 6f, true, 0f);
			}
			break;
		case 154:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "I want you to realize one important thing :", 4.5f, true, 0f);
			}
			break;
		case 155:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "Killing people isn't exciting, ", 2.5f, true, 0f);
			}
			break;
		case 156:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "however, watching people killing each others is the brutal aiming of a mad murderer.", 7f, true, 0f);
			}
			break;
		case 157:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "Proxy wants us to accuse each others, this is how he's enjoying the show.", 6.5f, true, 0f);
			}
			break;
		case 158:
			// Two seconds past the dialogue-derived wait, the fourth pair of cuts opens; it closes
			// at case 163.
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()+2f) {
				timeSinceLastCommand = 0;
				ID++;
				//List for the sixth power cut
				List<float> delayQueue7 = new List<float>();
				delayQueue7.Add(0.5f);
				delayQueue7.Add(0.1f);
				delayQueue7.Add(0.1f);
				delayQueue7.Add(0.5f);
				delayQueue7.Add(0.1f);
				delayQueue7.Add(0.1f);
				delayQueue7.Add(0.1f);
				delayQueue7.Add(0.15f);
				
				elevator.transform.FindChild("LightManager").GetComponent<LightManager>().SetDelayQueue(delayQueue7);
				elevator.transform.FindChild("LightManager").GetComponent<LightManager>().SwitchLight();
			}
			break;
		case 159:
			if (timeSinceLastCommand >= 2.5) {
				timeSinceLastCommand = 0;
				ID++;
				// Cases 159 to 161 are said between the cuts and pass false.
				dialogueEXE.Say (aleph, "Dammit, lights off again!", 0f, false, 0f);
			}
			break;	
		case 160:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (zakary, "Proxy, I'm not afraid of you!", 0f, false, 0f);
			}
			break;
		case 161:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (zakary, "Don't you dare touch me!", 0f, false, 0f);
			}
			break;
		case 162:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()+1f) {
				timeSinceLastCommand = 0;
				ID++;
				// Zakary dies 1 s past the dialogue wait of his last line, inside the pair.
				zakary.GetComponent<HostageDeath>().Die(true);
			}
			break;				
		case 163:
			// Closing cut 5 s after the death.
			if (timeSinceLastCommand >= 5) {
				timeSinceLastCommand = 0;
				ID++;
				//List for the seventh power cut
				List<float> delayQueue8 = new List<float>();
				delayQueue8.Add(0.5f);
				delayQueue8.Add(0.1f);
				delayQueue8.Add(0.1f);
				delayQueue8.Add(0.5f);
				delayQueue8.Add(0.1f);
				delayQueue8.Add(0.1f);
				delayQueue8.Add(0.1f);
				delayQueue8.Add(0.15f);
				
				elevator.transform.FindChild("LightManager").GetComponent<LightManager>().SetDelayQueue(delayQueue8);
				elevator.transform.FindChild("LightManager").GetComponent<LightManager>().SwitchLight();
			}
			break;
		case 164:
			if (timeSinceLastCommand >= 2) {
				timeSinceLastCommand = 0;
				ID++;
				// Fifth music call, clip 4, on the same tick as the first Surprise reactions;
				// Amelie and Oden react 0.1 s later.
				playNextBGM();
				maxwell.GetComponent<Effects>().Surprise();
				aleph.GetComponent<Effects>().Surprise();
			}
			break;
		case 165:
			if (timeSinceLastCommand >= 0.1) {
				timeSinceLastCommand = 0;
				ID++;
				amelie.GetComponent<Effects>().Surprise();
				oden.GetComponent<Effects>().Surprise();
			}
			break;
		case 166:
			if (timeSinceLastCommand >= 1f) {
				timeSinceLastCommand = 0;
				ID++;
				// Lines from here to case 172 chain on the dialogue timing with small nonzero
				// third arguments on some.
				dialogueEXE.Say (aleph, "No way!", 1.5f, true, 0f);
			}
			break;
		case 167:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "Poor Zakary...", 1.5f, true, 0f);
			}
			break;
		case 168:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (amelie, "I shouldn't have stepped into this elevator!", 3.5f, true, 0f);
			}
			break;
		case 169:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (amelie, "I don't wanna get the same fate!", 0f, true, 0f);
			}
			break;
		case 170:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (oden, "I'm getting sick of this Proxy game!", 0f, true, 0f);
			}
			break;
		case 171:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (oden, "JUST RELEASE US ALREADY!", 0f, true, 0f);
			}
			break;
		case 172:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()+1f) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (aleph, "Dammit, I've had enough!", 0f, true, 0f);
			}
			break;		
		case 173:
			// Four extra seconds past the dialogue-derived wait, the longest added pause in the
			// common sequence, before Oden turns on Amelie.
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()+4f) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (oden, "What if the murderer is a little innocent-looking young girl ?", 5.5f, true, 0f);
			}
			break;
		case 174:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()+1f) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (oden, "Amelie...", 1.5f, true, 0f);
			}
			break;
		case 175:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				// The reaction and the reply fire on the same tick, so Amelie's Surprise effect
				// plays while her line appears.
				amelie.GetComponent<Effects>().Surprise();
				dialogueEXE.Say (amelie, "What is it, sir ?", 0f, true, 0f);
			}
			break;
		case 176:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (oden, "You're the most suspicious to my eyes.", 3.5f, true, 0f);
			}
			break;
		case 177:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (oden, "I would assume Proxy chose to control you.", 4f, true, 0f);
			}
			break;
		case 178:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (oden, "That's what I would have done if I was him...", 5f, true, 0f);
			}
			break;
		case 179:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (oden, "Control a young harmless-looking girl...", 0f, true, 0f);
			}
			break;
		case 180:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (oden, "Because she would be the least suspicious between a man holding a gun...", 0f, true, 0f);
			}
			break;
		case 181:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (oden, "And someone who just got out from a mental hospital.", 5f, true, 0f);
			}
			break;
		case 182:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (jordy, "Hey watch your words, old man!", 0f, true, 0f);
			}
			break;
		case 183:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (jordy, "I'm not mentally ill anymore!", 0f, true, 0f);
			}
			break;
		case 184:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (jordy, "And this Zakary guy, he seemed really cocky...", 4f, true, 0f);
			}
			break;
		case 185:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (jordy, "That's what rotten people get anyways.", 0f, true, 0f);
			}
			break;
		case 186:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (oden, "What did you say?!", 0f, true, 0f);
			}
			break;
		case 187:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (oden, "No one deserves getting slaughtered!", 0f, true, 0f);
			}
			break;
		case 188:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (jordy, "Just shut up!", 0f, true, 0f);
			}
			break;
		case 189:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (jordy, "Who tells us you're not the one who did that?!", 5.5f, true, 0f);
			}
			break;
		case 190:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (jordy, "You're a maintenance worker and you know how these elevators work...", 0f, true, 0f);
			}
			break;
		case 191:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (jordy, "You're perfectly the right person to make this elevator block like it did.", 0f, true, 0f);
			}
			break;
		case 192:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (jordy, "And you were the one who pushed the elevator button upon entering.", 0f, true, 0f);
			}
			break;
		case 193:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (jordy, "Just give me a reason why we shouldn't accuse you of being Proxy.", 0f, true, 0f);
			}
			break;
		case 194:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (oden, "Okay, now I have a question :", 0f, true, 0f);
			}
			break;
		case 195:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				// The text is sent as written, including the escaped quote marks, to Say.
				dialogueEXE.Say (oden, "Why do you keep ending your sentences with \"My dear firends\" ?", 0f, true, 0f);
			}
			break;
		case 196:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (oden, "I think I heard something similar before!", 3.5f, true, 0f);
			}
			break;
		case 197:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (jordy, "Be.. be.. because... because I guess you're dear to me. That's why!", 6f, true, 0f);
			}
			break;
		case 198:
			// Two seconds past the dialogue-derived wait, the fifth pair of cuts opens; it closes
			// at case 205.
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()+2f) {
				timeSinceLastCommand = 0;
				ID++;
				//List for the eighth power cut
				List<float> delayQueue9 = new List<float>();
				delayQueue9.Add(0.5f);
				delayQueue9.Add(0.1f);
				delayQueue9.Add(0.1f);
				delayQueue9.Add(0.5f);
				delayQueue9.Add(0.1f);
				delayQueue9.Add(0.1f);
				delayQueue9.Add(0.1f);
				delayQueue9.Add(0.15f);
				
				elevator.transform.FindChild("LightManager").GetComponent<LightManager>().SetDelayQueue(delayQueue9);
				elevator.transform.FindChild("LightManager").GetComponent<LightManager>().SwitchLight();
			}
			break;
		case 199:
			if (timeSinceLastCommand >= 2) {
				timeSinceLastCommand = 0;
				ID++;
				// Cases 199 to 202 sit between the cuts and pass false to Say.
				dialogueEXE.Say (amelie, "Oh no, not again! PLEASE!!", 0f, false, 0f);
			}
			break;
		case 200:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "Everyone, the one who will die this time is the key to reveal Proxy's identity.", 0f, false, 0f);
			}
			break;
		case 201:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (aleph, "Have you discovered who the murderer is?!", 0f, false, 0f);
			}
			break;
		case 202:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()+1f) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "Not yet, but the one who will die this time is gonna settle conclusions in my mind.", 0f, false, 0f);
			}
			break;
		case 203:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()+1f) {
				timeSinceLastCommand = 0;
				ID++;
				// Oden dies 1 s past the dialogue wait of Maxwell's last line in the dark.
				oden.GetComponent<HostageDeath>().Die(true);
			}
			break;
		case 204:
			if (timeSinceLastCommand >= 1) {
				timeSinceLastCommand = 0;
				ID++;
				// AimAtNothing follows each death from here on: at case 204 after Oden, 232 after
				// Jordy and 253 after Amelie, and again at case 266 after the player's shot.
				maxwell.GetComponent<Shooting>().AimAtNothing();
			}
			break;
		case 205:
			if (timeSinceLastCommand >= 5) {
				timeSinceLastCommand = 0;
				ID++;
				//List for the ninth power cut
				List<float> delayQueue10 = new List<float>();
				delayQueue10.Add(0.5f);
				delayQueue10.Add(0.1f);
				delayQueue10.Add(0.1f);
				delayQueue10.Add(0.5f);
				delayQueue10.Add(0.1f);
				delayQueue10.Add(0.1f);
				delayQueue10.Add(0.1f);
				delayQueue10.Add(0.15f);
				
				elevator.transform.FindChild("LightManager").GetComponent<LightManager>().SetDelayQueue(delayQueue10);
				// Closing cut 5 s after the aim reset.
				elevator.transform.FindChild("LightManager").GetComponent<LightManager>().SwitchLight();
			}
			break;
		case 206:
			if (timeSinceLastCommand >= 2) {
				timeSinceLastCommand = 0;
				ID++;
				// Sixth music call, clip 5, together with Aleph's reaction; Amelie reacts 0.1 s
				// later and Maxwell speaks 1 s after that.
				playNextBGM();
				aleph.GetComponent<Effects>().Surprise();
			}
			break;
		case 207:
			if (timeSinceLastCommand >= 0.1) {
				timeSinceLastCommand = 0;
				ID++;
				amelie.GetComponent<Effects>().Surprise();
			}
			break;
		case 208:
			if (timeSinceLastCommand >= 1) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "Oden! As expected!", 0f, true, 0f);
			}
			break;
		case 209:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "Proxy, you're wide open!", 0f, true, 0f);
			}
			break;
		case 210:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "I thought I could enjoy this mind game a little longer.", 0f, true, 0f);
			}
			break;
		case 211:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "Jordy, stop acting, you're definetly Proxy.", 0f, true, 0f);
				// Say and AimAt run on the same tick. AimAt takes the hostage name as a string,
				// the same spelling the ending branches compare hostageShot against.
				maxwell.GetComponent<Shooting>().AimAt("Jordy");
			}
			break;
		case 212:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (jordy, "Wh...What are you talking about?!", 0f, true, 0f);
			}
			break;
		case 213:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (jordy, "M...Me... Proxy ?! What the hell is that!", 0f, true, 0f);
			}
			break;
		case 214:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (jordy, "You must have miscalculated things, detective!", 0f, true, 0f);
			}
			break;
		case 215:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "I never miscalculate things.", 0f, true, 0f);
			}
			break;
		case 216:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "First, Zakary.", 2f, true, 0f);
			}
			break;
		case 217:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "You killed him for noticing the fact that this hospital doesn't have mental illness support.", 0f, true, 0f);
			}
			break;
		case 218:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "And how couldn't you know this hospital doesn't treat mental illness in the first place ?", 0f, true, 0f);
			}
			break;
		case 219:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "Second, Oden.", 2f, true, 0f);
			}
			break;
		case 220:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "You killed him for noticing the fact that you end your sentences with \"my dear friends\".", 0f, true, 0f);
			}
			break;
		case 221:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "Which is pretty similar to the way Proxy ends his sentences.", 0f, true, 0f);
			}
			break;
		case 222:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "I don't really see anyone more suspicious than you.", 0f, true, 0f);
			}
			break;
		case 223:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (jordy, "Wh... Wha... What... What are you talking about!", 0f, true, 0f);
			}
			break;
		case 224:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (jordy, "You're such a weird person!", 0f, true, 0f);
			}
			break;
		case 225:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "You lose, Proxy!", 0f, true, 0f);
			}
			break;
		case 226:
			// Opens the sixth pair of cuts right after Maxwell's last line, with no added pause;
			// it closes at case 233.
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				//List for the tenth power cut
				List<float> delayQueue11 = new List<float>();
				delayQueue11.Add(0.5f);
				delayQueue11.Add(0.1f);
				delayQueue11.Add(0.1f);
				delayQueue11.Add(0.5f);
				delayQueue11.Add(0.1f);
				delayQueue11.Add(0.1f);
				delayQueue11.Add(0.1f);
				delayQueue11.Add(0.15f);
				
				elevator.transform.FindChild("LightManager").GetComponent<LightManager>().SetDelayQueue(delayQueue11);
				elevator.transform.FindChild("LightManager").GetComponent<LightManager>().SwitchLight();
			}
			break;
		case 227:
			if (timeSinceLastCommand >= 2) {
				timeSinceLastCommand = 0;
				ID++;
				// Cases 227 to 230 sit between the cuts and pass false to Say.
				dialogueEXE.Say (maxwell, "Dammit!", 0f, false, 0f);
			}
			break;						
		case 228:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "I can't aim at my target!", 0f, false, 0f);
			}
			break;												
		case 229:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (aleph, "What's the meaning of this?!", 0f, false, 0f);
			}
			break;								
		case 230:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (amelie, "What should we do, detective ?!", 0f, false, 0f);
			}
			break;								
		case 231:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()+1f) {
				timeSinceLastCommand = 0;
				ID++;
				// Jordy dies inside this pair, 1 s past the dialogue wait of the last line.
				jordy.GetComponent<HostageDeath>().Die(true);
			}
			break;					
		case 232:
			if (timeSinceLastCommand >= 1) {
				timeSinceLastCommand = 0;
				ID++;
				maxwell.GetComponent<Shooting>().AimAtNothing();
			}
			break;			
		case 233:
			// Closing cut 3 s after the aim reset.
			if (timeSinceLastCommand >= 3) {
				timeSinceLastCommand = 0;
				ID++;
				//List for the eleventh power cut
				List<float> delayQueue12 = new List<float>();
				delayQueue12.Add(0.5f);
				delayQueue12.Add(0.1f);
				delayQueue12.Add(0.1f);
				delayQueue12.Add(0.5f);
				delayQueue12.Add(0.1f);
				delayQueue12.Add(0.1f);
				delayQueue12.Add(0.1f);
				delayQueue12.Add(0.15f);
				
				elevator.transform.FindChild("LightManager").GetComponent<LightManager>().SetDelayQueue(delayQueue12);
				elevator.transform.FindChild("LightManager").GetComponent<LightManager>().SwitchLight();
			}
			break;
		case 234:
			if (timeSinceLastCommand >= 2) {
				timeSinceLastCommand = 0;
				ID++;
				// Seventh music call, clip 6, with Amelie and Aleph reacting; Maxwell reacts 0.1 s
				// later.
				playNextBGM();
				amelie.GetComponent<Effects>().Surprise();
				aleph.GetComponent<Effects>().Surprise();
			}
			break;
		case 235:
			if (timeSinceLastCommand >= 0.1) {
				timeSinceLastCommand = 0;
				ID++;
				maxwell.GetComponent<Effects>().Surprise();
			}
			break;
		case 236:
			if (timeSinceLastCommand >= 1) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "Wh... Wha... What's going on?!", 0f, true, 0f);
			}
			break;
		case 237:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "I don't understand !", 0f, true, 0f);
			}
			break;
		case 238:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "What's wrong with my reasoning ?!", 0f, true, 0f);
			}
			break;
		case 239:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (amelie, "What does it mean !", 0f, true, 0f);
			}
			break;
		case 240:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (aleph, "Does... Does it mean Proxy is inside one of us?!", 0f, true, 0f);
			}
			break;
		case 241:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "Impossible !", 2f, true, 0f);
			}
			break;
		case 242:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (amelie, "I shouldn't have entered this elevator in the first place !", 0f, true, 0f);
			}
			break;
		case 243:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "I must think out of the box right now !", 0f, true, 0f);
			}
			break;
		case 244:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "Two remaining ! ", 0f, true, 0f);
			}
			break;
		case 245:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "Think! Think!", 0f, true, 0f);
			}
			break;
		case 246:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "Something must've happened! ", 0f, true, 0f);
			}
			break;
		case 247:
			// Opens the last pair of cuts in the common sequence, right after the last line; it
			// closes at case 254.
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				//List for the twelfth power cut
				List<float> delayQueue13 = new List<float>();
				delayQueue13.Add(0.5f);
				delayQueue13.Add(0.1f);
				delayQueue13.Add(0.1f);
				delayQueue13.Add(0.5f);
				delayQueue13.Add(0.1f);
				delayQueue13.Add(0.1f);
				delayQueue13.Add(0.1f);
				delayQueue13.Add(0.15f);
				
				elevator.transform.FindChild("LightManager").GetComponent<LightManager>().SetDelayQueue(delayQueue13);
				elevator.transform.FindChild("LightManager").GetComponent<LightManager>().SwitchLight();
			}
			break;
		case 248:
			if (timeSinceLastCommand >= 2) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (maxwell, "This is becoming out of the control!", 0f, false, 0f);
			}
			break;
		case 249:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()+1f) {
				timeSinceLastCommand = 0;
				ID++;
				// Cases 249 to 251 each add 1 s past the dialogue-derived wait and pass false.
				dialogueEXE.Say (amelie, "PLEASE ! ANYONE ! HELP US !!", 0f, false, 0f);
			}
			break;
		case 250:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()+1f) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (aleph, "I don't want to suffer the same fate !", 0f, false, 0f);
			}
			break;
		case 251:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()+1f) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (aleph, "Please, Proxy ! HAVE MERCY ON US !", 0f, false, 0f);
			}
			break;
		case 252:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()+1f) {
				timeSinceLastCommand = 0;
				ID++;
				// Amelie dies and Jordy's body changes posture on the same tick, so both changes
				// appear together while the lights are out.
				amelie.GetComponent<HostageDeath>().Die(true);
				jordy.GetComponent<JordySpecialFunctions>().ChangeDeathPosture();
			}
			break;						
		case 253:
			if (timeSinceLastCommand >= 1) {
				timeSinceLastCommand = 0;
				ID++;
				maxwell.GetComponent<Shooting>().AimAtNothing();
			}
			break;						
		case 254:
			if (timeSinceLastCommand >= 3) {
				// Closing cut 3 s after the aim reset.
				timeSinceLastCommand = 0;
				ID++;
				//List for the thirteenth and last power cut
				List<float> delayQueue14 = new List<float>();
				delayQueue14.Add(0.5f);
				delayQueue14.Add(0.1f);
				delayQueue14.Add(0.1f);
				delayQueue14.Add(0.5f);
				delayQueue14.Add(0.1f);
				delayQueue14.Add(0.1f);
				delayQueue14.Add(0.1f);
				delayQueue14.Add(0.15f);
				
				elevator.transform.FindChild("LightManager").GetComponent<LightManager>().SetDelayQueue(delayQueue14);
				elevator.transform.FindChild("LightManager").GetComponent<LightManager>().SwitchLight();
			}
			break;
		case 255:
			if (timeSinceLastCommand >= 2) {
				timeSinceLastCommand = 0;
				ID++;
				// Eighth and last music call of the common sequence, clip 7. bgmIndex is now 8, so
				// the ending's first call takes the hostageShot check in playNextBGM.
				playNextBGM();
				aleph.GetComponent<Effects>().Surprise();
				maxwell.GetComponent<Effects>().Surprise();
			}
			break;
		case 256:
			// A fixed 4-second pause after the reactions before Aleph's run of lines, some of
			// which add 1 or 2 s past the dialogue timing.
			if (timeSinceLastCommand >= 4) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (aleph, "It's... It's... It's not what you think !", 0f, true, 0f);
			}
			break;
		case 257:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()+1f) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (aleph, "I don't know how it ended up like this !", 0f, true, 0f);
			}
			break;
		case 258:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (aleph, "How could it be?!", 0f, true, 0f);
			}
			break;
		case 259:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()+2f) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (aleph, "Maybe Proxy is inside of me, or you, without feeling it ?", 0f, true, 0f);
			}
			break;
		case 260:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()+2f) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (aleph, "I think you made up your mind. you have a gun, you will shoot someone with it.", 0f, true, 0f);
			}
			break;
		case 261:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				dialogueEXE.Say (aleph, "That's what I would have done. Go ahead...", 0f, true, 0f);
			}
			break;
		case 262:
			if (timeSinceLastCommand >= 5) {
				timeSinceLastCommand = 0;
				ID++;
				// Hands control to the player: the Proxy instruction passes 15f and false, and
				// StartAiming begins on the same tick. From here the sequence waits on Shooting
				// flags instead of time.
				dialogueEXE.ProxySays("Use the mouse to aim at the suspected hostage.\nShoot by clicking the left mouse button.", 15f, false, 0f);
				maxwell.GetComponent<Shooting>().StartAiming();
			}
			break;
		case 263:
			// No time limit: this waits only for playerMadeDecision. The timer keeps growing
			// meanwhile and is reset when the flag turns true. The music is stopped here, and the
			// chosen ending's playNextBGM call starts the next track.
			if (maxwell.GetComponent<Shooting>().playerMadeDecision) {
				timeSinceLastCommand = 0;
				ID++;
				audioPlayer.StopCurrentBGM();
				dialogueEXE.Say (maxwell, "I made my decision.", 0f, true, 0f);
			}
			break;
		case 264:
			if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
				timeSinceLastCommand = 0;
				ID++;
				if(maxwell.GetComponent<Shooting>().activeHostage == "Aleph"){
					dialogueEXE.Say (maxwell, "Aleph, you're the one I suspect of being Proxy.", 0f, true, 0f);
					aleph.GetComponent<Effects>().Surprise();
				}
				else
					dialogueEXE.Say (maxwell, maxwell.GetComponent<Shooting>().activeHostage + " is the one I suspect of being Proxy.", 0f, true, 0f);
			}
			break;
		case 265:
			// Again no time limit: this waits until playerIsAiming turns false, then only resets
			// the timer and advances ID without any action.
			if (!maxwell.GetComponent<Shooting>().playerIsAiming) {
				timeSinceLastCommand = 0;
				ID++;
			}
			break;
		case 266:
			// Last common step: clears Maxwell's aim 1 s after aiming ends and leaves ID at 267
			// with the timer at 0, so the first ending case, checked later on this same tick,
			// cannot pass yet.
			if (timeSinceLastCommand >= 1) {
				timeSinceLastCommand = 0;
				ID++;
				maxwell.GetComponent<Shooting>().AimAtNothing();
			}
			break;
		#endregion
		#region the three final sequences
		#region If Maxwell shoots Aleph, Proxy wins
		// BAD ENDING, Aleph shot
		}
		// Checked on every tick after the first switch. Before ID reaches 267, no case in any
		// branch matches, so these comparisons have no effect. If hostageShot holds any value
		// other than the six names tested, no branch runs and ID stays at 267.
		if (maxwell.GetComponent<Shooting>().hostageShot == "Aleph") {
			switch (ID) {
			case 267:
				if (timeSinceLastCommand >= 2) {
					timeSinceLastCommand = 0;
					ID++;
					// Ninth music call, reached with bgmIndex 8. Since hostageShot is "Aleph",
					// playNextBGM takes its else path and plays clip 8.
					playNextBGM();
					dialogueEXE.Say (maxwell, "Aleph...", 2f, true, 0f);
				}
				break;
			case 268:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (maxwell, "You were the only one alive, meaning that Proxy was inside of you...", 0f, true, 0f);
				}
				break;
			case 269:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (maxwell, "But now it all ended...", 2f, true, 0f);
				}
				break;
			case 270:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (maxwell, "Proxy escaped from Aleph's body since she's dead...", 0f, true, 0f);
				}
				break;
			case 271:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (maxwell, "The rescue team won't take long to enter the elevator.", 0f, true, 0f);
				}
				break;
			case 272:
				// A fixed 10-second pause before Maxwell's closing thoughts, the same length as
				// the matching pause at case 277 of the other losing branch.
				if (timeSinceLastCommand >= 10) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (maxwell, "I want to appreciate my life, I want to change... ", 0f, true, 0f);
				}
				break;
			case 273:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (maxwell, "I want to love my friends, my parents, my brothers...", 0f, true, 0f);
				}
				break;
			case 274:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (maxwell, "From now on, I will change my life into a new, better one!", 0f, true, 0f);
				}
				break;
			case 275:
				// One second past the dialogue-derived wait, a single cut with the usual 1.65 s of
				// delays. No second cut follows in this branch, and every later Say passes false.
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()+1f) {
					timeSinceLastCommand = 0;
					ID++;
					//List for the final power cut
					List<float> delayQueue15 = new List<float>();
					delayQueue15.Add(0.5f);
					delayQueue15.Add(0.1f);
					delayQueue15.Add(0.1f);
					delayQueue15.Add(0.5f);
					delayQueue15.Add(0.1f);
					delayQueue15.Add(0.1f);
					delayQueue15.Add(0.1f);
					delayQueue15.Add(0.15f);
					
					elevator.transform.FindChild("LightManager").GetComponent<LightManager>().SetDelayQueue(delayQueue15);
					elevator.transform.FindChild("LightManager").GetComponent<LightManager>().SwitchLight();
				}
				break;
			case 276:
				if (timeSinceLastCommand >= 2) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (maxwell, "Wait...", 1f, false, 0f);
				}
				break;
			case 277:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (maxwell, "What's the meaning of this !", 0f, false, 0f);
				}
				break;
			case 278:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (maxwell, "IS PROXY STILL HERE!", 0f, false, 0f);
				}
				break;
			case 279:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (maxwell, "NO NO NO NO PLEASE !", 0f, false, 0f);
				}
				break;
			case 280:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (maxwell, "I WANT TO LIVE !", 0f, false, 0f);
				}
				break;
			case 281:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					// Plays the AudioSource on Maxwell's parent object, the same parent transform
					// Start positioned, once his last line's dialogue time has passed.
					maxwell.transform.parent.gameObject.audio.Play();
				}
				break;
			case 282:
				if (timeSinceLastCommand >= 2) {
					timeSinceLastCommand = 0;
					ID++;
					// Proxy's won screen appears 2 s after that sound.
					proxy.GetComponent<ProxyLostOrWon>().ShowProxyWon ();
				}
				break;
			case 283:
				if (timeSinceLastCommand >= 6) {
					timeSinceLastCommand = 0;
					ID++;
                    // Six seconds later, the restart screen is enabled through a child named
                    // RestartScreen under this object. ID then becomes 284, which no case in this
                    // branch matches, so the script idles from here.
                    transform.FindChild("RestartScreen").gameObject.GetComponent<RestartGame>().EnableRestartScreen();
				}
				break;
			}
		}		
		#endregion		
		#region If Maxwell shoots Zakary, Oden, Laurie or Amelie, Proxy wins
		//BAD ENDING, shot an innocent person (Zakary, Laurie, Oden or Amelie)
		else if (maxwell.GetComponent<Shooting>().hostageShot == "Zakary" || 
		         maxwell.GetComponent<Shooting>().hostageShot == "Oden" || 
		         maxwell.GetComponent<Shooting>().hostageShot == "Laurie" || 
		         maxwell.GetComponent<Shooting>().hostageShot == "Amelie") {
			// Same outline as the Aleph branch but five steps longer: music, dialogue, a 10-second
			// pause, one unpaired cut, lines passing false, Maxwell's sound, Proxy's won screen
			// and the restart screen, at IDs 267 to 288.
			switch (ID) {
			case 267:
				if (timeSinceLastCommand >= 2) {
					timeSinceLastCommand = 0;
					ID++;
					playNextBGM();
					// Reached with bgmIndex 8 and a hostageShot other than "Jordy", so clip 8
					// plays. The shot hostage's name is joined into Maxwell's line, for example
					// "Zakary...".
					dialogueEXE.Say (maxwell, maxwell.GetComponent<Shooting>().hostageShot + "...", 2f, true, 0f);
				}
				break;
			case 268:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					// Picks the pronoun by name: Laurie and Amelie get "she", Zakary and Oden get
					// "he". All four had Die(true) calls earlier, at cases 39, 252, 162 and 203.
					if(maxwell.GetComponent<Shooting>().hostageShot == "Laurie" || 
					   maxwell.GetComponent<Shooting>().hostageShot == "Amelie")
						dialogueEXE.Say (aleph, "She was already dead... It was worthless to shoot her !", 0f, true, 0f);
					else
						dialogueEXE.Say (aleph, "He was already dead... It was worthless to shoot him !", 0f, true, 0f);
				}
				break;
			case 269:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (maxwell, "The only explanation is that one of the hostages is actually not dead.", 0f, true, 0f);
				}
				break;
			case 270:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (maxwell, "Meaning that this person is pretending to be dead.", 0f, true, 0f);
				}
				break;
			case 271:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					// The shot name is spliced into Aleph's question, so "Oden" yields "And Oden
					// is the one ?".
					dialogueEXE.Say (aleph, "And " + maxwell.GetComponent<Shooting>().hostageShot 
					                 + " is the one ?", 0f, true, 0f);
				}
				break;
			case 272:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					if(maxwell.GetComponent<Shooting>().hostageShot == "Laurie" || 
					   maxwell.GetComponent<Shooting>().hostageShot == "Amelie")
						dialogueEXE.Say (aleph, "And you truly finished her by shooting with your gun ?", 0f, true, 0f);
					else
						dialogueEXE.Say (aleph, "And you finished him by shooting with your gun ?", 0f, true, 0f);
				}
				break;
			case 273:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (maxwell, "Exactly.", 2f, true, 0f);
				}
				break;
			case 274:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (aleph, "Are we... Are we safe ?", 0f, true, 0f);
				}
				break;
			case 275:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (maxwell, "Seems so...", 2f, true, 0f);
				}
				break;
			case 276:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (maxwell, "The rescue team won't take long to enter the elevator.", 0f, true, 0f);
				}
				break;
			case 277:
				// A fixed 10-second pause after Maxwell mentions the rescue team, before the
				// closing lines.
				if (timeSinceLastCommand >= 10) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (aleph, "What an intense experience we've been through !", 0f, true, 0f);
				}
				break;
			case 278:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (maxwell, "From now on, I will change my life into a new, better one!", 0f, true, 0f);
				}
				break;
			case 279:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (aleph, "I want to love my friends, my parents, my brothers.", 0f, true, 0f);
				}
				break;
			case 280:
				// One second past the dialogue-derived wait, the single closing cut with the
				// 1.65-second list; Say calls after it pass false to the end of the branch.
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()+1f) {
					timeSinceLastCommand = 0;
					ID++;
					//List for the final power cut
					List<float> delayQueue16 = new List<float>();
					delayQueue16.Add(0.5f);
					delayQueue16.Add(0.1f);
					delayQueue16.Add(0.1f);
					delayQueue16.Add(0.5f);
					delayQueue16.Add(0.1f);
					delayQueue16.Add(0.1f);
					delayQueue16.Add(0.1f);
					delayQueue16.Add(0.15f);
					
					elevator.transform.FindChild("LightManager").GetComponent<LightManager>().SetDelayQueue(delayQueue16);
					elevator.transform.FindChild("LightManager").GetComponent<LightManager>().SwitchLight();
				}
				break;
			case 281:
				if (timeSinceLastCommand >= 2) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (maxwell, "Wait...", 1f, false, 0f);
				}
				break;
			case 282:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (aleph, "What's the meaning of this !", 0f, false, 0f);
				}
				break;
			case 283:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (maxwell, "IS PROXY STILL HERE!", 0f, false, 0f);
				}
				break;
			case 284:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (aleph, "NO NO NO NO PLEASE !", 0f, false, 0f);
				}
				break;
			case 285:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (maxwell, "I WANT TO LIVE !", 0f, false, 0f);
				}
				break;
			case 286:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					// Same sound on Maxwell's parent object as in the Aleph branch, once the last
					// line's dialogue time has passed.
					maxwell.transform.parent.gameObject.audio.Play();
				}
				break;
			case 287:
				if (timeSinceLastCommand >= 2) {
					timeSinceLastCommand = 0;
					ID++;
					proxy.GetComponent<ProxyLostOrWon>().ShowProxyWon ();
				}
				break;
			case 288:
				if (timeSinceLastCommand >= 6) {
					timeSinceLastCommand = 0;
					ID++;
					// The restart screen comes 6 s after the won screen. ID becomes 289 and no
					// case matches it.
					transform.FindChild("RestartScreen").gameObject.GetComponent<RestartGame>().EnableRestartScreen();
				}
				break;
			}
		}		
		#endregion
		#region If Maxwell shoots Jordy, Proxy loses
		//GOOD ENDING, killed Jordy (the true Proxy)
		else if (maxwell.GetComponent<Shooting>().hostageShot == "Jordy") {
			switch (ID) {
			case 267:
				if (timeSinceLastCommand >= 1) {
					timeSinceLastCommand = 0;
					ID++;
					// Proxy's sound starts with the first of four ShakeSilhouette calls 2 s apart.
					// The first argument grows 2, 3, 4, 5 across the calls, and the second is 2,
					// 2, 2, then 6.
					proxy.audio.Play ();
					jordy.GetComponent<JordySpecialFunctions>().ShakeSilhouette(
						2f,
						2f
						);
				}
				break;
			case 268:
				if (timeSinceLastCommand >= 2) {
					timeSinceLastCommand = 0;
					ID++;
					jordy.GetComponent<JordySpecialFunctions>().ShakeSilhouette(
						3f,
						2f
						);
				}
				break;
			case 269:
				if (timeSinceLastCommand >= 2) {
					timeSinceLastCommand = 0;
					ID++;
					jordy.GetComponent<JordySpecialFunctions>().ShakeSilhouette(
						4f,
						2f
						);
				}
				break;
			case 270:
				if (timeSinceLastCommand >= 2) {
					timeSinceLastCommand = 0;
					ID++;
					jordy.GetComponent<JordySpecialFunctions>().ShakeSilhouette(
						5f,
						6f
						);
				}
				break;
			case 271:
				if (timeSinceLastCommand >= 3) {
					timeSinceLastCommand = 0;
					ID++;
					// A longer, irregular flicker: 17 delays adding up to 1.1 + 0.8 + 0.3 + 3.5 =
					// 5.7 s. No lines are said between this switch and the next one at case 274.
					List<float> delayQueue17 = new List<float>();
					delayQueue17.Add (0.1f);
					delayQueue17.Add (0.1f);
					delayQueue17.Add (0.1f);
					delayQueue17.Add (0.1f);
					delayQueue17.Add (0.2f);
					delayQueue17.Add (0.1f);
					delayQueue17.Add (0.1f);
					delayQueue17.Add (0.1f);
					delayQueue17.Add (0.2f);
					delayQueue17.Add (0.1f);
					delayQueue17.Add (0.1f);
					delayQueue17.Add (0.3f);
					delayQueue17.Add (0.1f);
					delayQueue17.Add (0.2f);
					delayQueue17.Add (0.1f);
					delayQueue17.Add (0.2f);
					delayQueue17.Add (3.5f);
					
					elevator.transform.FindChild("LightManager").GetComponent<LightManager>().SetDelayQueue(delayQueue17);
					elevator.transform.FindChild("LightManager").GetComponent<LightManager>().SwitchLight();
				}
				break;
			case 272:
				if (timeSinceLastCommand >= 5) {
					timeSinceLastCommand = 0;
					ID++;
					// The true form is shown 5 s after the flicker starts.
					proxy.GetComponent<ProxySpecialFunctions>().ShowTrueForm();
				}
				break;
			case 273:
				if (timeSinceLastCommand >= 3) {
					timeSinceLastCommand = 0;
					ID++;
					// The only call in this class whose last argument is not 0f; it passes 30f
					// along with 7f and true.
					dialogueEXE.ProxySays("YOU WIN, HUMAN.", 7f, true, 30f);
				}
				break;
			case 274:
				if (timeSinceLastCommand >= 8) {
					timeSinceLastCommand = 0;
					ID++;
					//List for the final light switch
					List<float> delayQueue18 = new List<float>();
					// Waits 8 s after the message, then switches the lights with a one-entry list
					// of 2 s, the only single-delay list in this class.
					delayQueue18.Add(2f);
					elevator.transform.FindChild("LightManager").GetComponent<LightManager>().SetDelayQueue(delayQueue18);
					elevator.transform.FindChild("LightManager").GetComponent<LightManager>().SwitchLight();
				}
				break;
			case 275:
				if (timeSinceLastCommand >= 0.5f) {
					timeSinceLastCommand = 0;
					ID++;
					// Hidden 0.5 s after that light switch begins.
					proxy.GetComponent<ProxySpecialFunctions>().HideTrueForm();
				}
				break;
			case 276:
				if (timeSinceLastCommand >= 2) {
					timeSinceLastCommand = 0;
					ID++;
					// Ninth music call, reached with bgmIndex 8 and hostageShot "Jordy", so
					// playNextBGM plays clip 9.
					playNextBGM();
					dialogueEXE.Say (maxwell, "Wh... What... What just happened ?", 0f, true, 0f);
				}
				break;
			case 277:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (maxwell, "I don't understand...", 0f, true, 0f);
				}
				break;
			case 278:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (aleph, "What's the matter Maxwell?", 0f, true, 0f);
				}
				break;
			case 279:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (aleph, " I don't get it...", 0f, true, 0f);
				}
				break;
			case 280:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (maxwell, "I just had a vision where a being told me that I won...", 0f, true, 0f);
				}
				break;
			case 281:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (maxwell, "What happened after I shot Jordy ?", 0f, true, 0f);
				}
				break;
			case 282:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (aleph, "Nothing unsual... Jordy got shot and here we are!", 0f, true, 0f);
				}
				break;
			case 283:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (aleph, "Could it be that the creature you saw is Proxy, and Jordy is the murderer ?!", 0f, true, 0f);
				}
				break;
			case 284:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (maxwell, "Yes definetly...", 1f, true, 0f);
				}
				break;
			case 285:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (aleph, "if he told you that you won, then that means we're safe ?!",
					                 0f, true, 0f);
				}
				break;
			case 286:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (maxwell, "It's hard to believe it, but I guess we're saved...", 0f, true, 0f);
				}
				break;
			case 287:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (aleph, "I can't believe it!", 0f, true, 0f);
				}
				break;
			case 288:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (aleph, "I can't believe we're saved !", 0f, true, 0f);
				}
				break;
			case 289:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (aleph, "I want to meet my friends and family, and love them all!", 0f, true, 0f);
				}
				break;
			case 290:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (aleph, "What an intense experience we've been through!", 0f, true, 0f);
				}
				break;
			case 291:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (maxwell, "I don't know what should I feel about this, happiness or sadness...",
					                 0f, true, 0f);
				}
				break;
			case 292:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (maxwell, "I lost more than I have won...", 0f, true, 0f);
				}
				break;
			case 293:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (aleph, "It must be hard losing your arm, I'm... I'm really sorry!", 0f, true, 0f);
				}
				break;
			case 294:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (maxwell, "It's not about the arm, it's about five people lying dead on the ground...", 0f, true, 0f);
				}
				break;
			case 295:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (maxwell, "I blame myself for not saving them!", 0f, true, 0f);
				}
				break;
			case 296:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (aleph, "It's not like we could have done anything!", 0f, true, 0f);
				}
				break;
			case 297:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (aleph, "Don't hold the blame, Maxwell, not for something you haven't done!", 0f, true, 0f);
				}
				break;
			case 298:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (maxwell, "You're right, Aleph.", 2f, true, 0f);
				}
				break;
			case 299:
				// A fixed 4-second pause after Maxwell's short reply, then the last two lines
				// chain on dialogue timing.
				if (timeSinceLastCommand >= 4) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (maxwell, "The rescue team won't take long to enter the elevator.", 0f, true, 0f);
				}
				break;
			case 300:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					dialogueEXE.Say (aleph, "Let's just wait until they come.", 0f, true, 0f);
				}
				break;
			case 301:
				if (timeSinceLastCommand >= dialogueEXE.GetLastMessageAppearanceTime()) {
					timeSinceLastCommand = 0;
					ID++;
					// BlackVisualTransition is looked up with GameObject.Find at this step, not in
					// Start, so it must be active when this case fires. gameEnded is set on the
					// same tick.
					GameObject.Find("BlackVisualTransition").GetComponent<AlphaIncrease>().StartAlphaIncrease();
					gameEnded = true;
				}
				break;
			case 302:
				if (timeSinceLastCommand >= 6) {
					timeSinceLastCommand = 0;
					ID++;
					// Proxy's lost screen appears 6 s after the fade starts. ID then becomes 303,
					// which no case matches, so the script idles from here.
					proxy.GetComponent<ProxyLostOrWon>().ShowProxyLost();
				}
				break;
			}
		}
		#endregion
		#endregion
	}
}
