/*
 * Creates every object of the level in one pass and links components to each other through fields
 * set here. Make places each object at a world position, even under a parent. Picture, Circle and
 * Sound add a sprite, a circle collider, or an audio source with a named clip. Creation order
 * matters, because FindObjectsOfType and GameObject.Find walk objects in the order they were made,
 * and an object's audio property returns its first AudioSource. Objects needed later are built now
 * but made inactive, transparent or with their renderer off.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds level 0 as the editor would have laid it out: the objects the scripts find by name, with the
/// fields the inspector sets. Art and sound are blank placeholders. World units: the camera shows
/// x 0 to 200 and y 0 to 250, so a screen pixel is a quarter unit.
/// </summary>
public static class Scene
{
    /// <summary>
    /// Each name gets a holder, a character under it and a lookup in deathPositions, so every name
    /// here needs a key there.
    /// </summary>
    static readonly string[] characterNames = { "Maxwell", "Aleph", "Jordy", "Zakary", "Oden", "Amelie", "Laurie" };

    //Where each character lies after its death; Aleph is the one left standing
    static readonly Dictionary<string, Vector2> deathPositions = new Dictionary<string, Vector2>
    {
        { "Maxwell", new Vector2(100, 75) },
        { "Aleph", new Vector2(160, 147) },
        { "Jordy", new Vector2(85, 135) },
        { "Zakary", new Vector2(45, 100) },
        { "Oden", new Vector2(60, 60) },
        { "Amelie", new Vector2(145, 65) },
        { "Laurie", new Vector2(125, 125) }
    };

    //Jordy's second death posture, where he lies when the aiming starts
    static readonly Vector2 jordyLastPosition = new Vector2(80, 130);
    /// <summary>
    /// The crosshair starts here, and this is also the last point in its mover's list.
    /// </summary>
    static readonly Vector2 crosshairRest = new Vector2(100, 230);

    public static void Build()
    {
        Material decorationMaterial = new Material(Shader.Find("Sprites/Default"));
        Resources.Add("Fonts/SILKWONDER", new Font { name = "SILKWONDER" });

        //Systems: music, dialogue and the shaking circle at the elevator's centre
        GameObject systems = Make("Systems", null, 100, 110);
        AudioPlayer audioPlayer = systems.AddComponent<AudioPlayer>();
        audioPlayer.bgmClips = new List<AudioClip>();
        for (int i = 0; i < 10; i++)
        {
            audioPlayer.bgmClips.Add(Clip("bgm" + i));
        }
        DialogueEXE dialogueEXE = systems.AddComponent<DialogueEXE>();
        dialogueEXE.decorationMaterial = decorationMaterial;
        dialogueEXE.loadedGUISkin = new GUISkin();
        // Each speaker adds one bubble and one name tag, so those two lists share this order. The
        // voice list below has its own order and nine clips, two of them for Proxy.
        string[] speakers = { "Maxwell", "Aleph", "Jordy", "Zakary", "Oden", "Laurie", "Amelie", "Proxy" };
        foreach (string speaker in speakers)
        {
            dialogueEXE.decorationSprite.Add(new Sprite(104, 40) { name = "bubble" + speaker });
            dialogueEXE.speakerNameSprite.Add(new Sprite(40, 10) { name = "nameTag" + speaker });
        }
        string[] voices = { "Maxwell", "Aleph", "Jordy", "Oden", "Zakary", "Laurie", "Amelie", "ProxyUndecorated", "ProxyDecorated" };
        foreach (string voice in voices)
        {
            dialogueEXE.speakerClip.Add(Clip("voice" + voice));
        }
        // This is the only AudioSource on Systems, so systems.audio returns it when FastForward is
        // set up below.
        systems.AddComponent<AudioSource>();
        // This radius-1 trigger and the elevator's radius-0.5 trigger both start at (100, 110).
        // They overlap and get trigger messages while the elevator's centre stays under 1.5 units
        // from Systems.
        Circle(systems, 1, true);

        GameObject background = Make("Background", null, 100, 125);
        background.AddComponent<AudioSource>();

        //The elevator, shaken around its shaft's centre
        GameObject shaft = Make("ElevatorShaft", null, 100, 110);
        GameObject elevator = Make("Elevator", shaft.transform, 100, 110);
        Picture(elevator, 120, 110, 1);
        elevator.AddComponent<Shake>();
        Sound(elevator, "elevatorShake");
        Circle(elevator, 0.5f, true);
        GameObject ceiling = Make("Ceiling", elevator.transform, 100, 110);
        Picture(ceiling, 120, 110, 1);
        ceiling.AddComponent<AlphaDecrease>();
        Sound(ceiling, "ceilingCreak");
        GameObject lights = Make("LightManager", elevator.transform, 100, 125);
        // Its renderer is off, so Look skips this full-view picture until the renderer is enabled.
        Picture(lights, 200, 250, 1).enabled = false;
        lights.AddComponent<LightManager>();
        Sound(lights, "lampSwitch");

        //The door: two sliding parts between the walls of the elevator's lower side
        GameObject door = Make("Door", null, 100, 45);
        door.AddComponent<DoorControl>().spacingSpeed = 20;
        door.AddComponent<AlphaDecrease>();
        Sound(door, "doorSlide");
        // The part centres are 20 apart, the width of each picture, and the walls sit 20 further
        // out at 130 and 70.
        Picture(Make("DoorPart1", door.transform, 110, 45), 20, 40, 1);
        Picture(Make("DoorPart2", door.transform, 90, 45), 20, 40, 1);
        Picture(Make("ElevatorDownWall1", null, 130, 45), 20, 40, 1);
        Picture(Make("ElevatorDownWall2", null, 70, 45), 20, 40, 1);
        // A radius of 25 around x 105 spans x 80 to 130 across the door.
        Circle(Make("AlphaIncreaseBorder", null, 105, 45), 25, true);

        //The crosshair, then the characters that aim with it
        GameObject crosshair = Make("Crosshair", null, crosshairRest.x, crosshairRest.y);
        Picture(crosshair, 16, 16, 0);
        MoveCrosshairToPosition mover = crosshair.AddComponent<MoveCrosshairToPosition>();
        // Seven stops in order: Jordy's second posture, then where Aleph, Zakary, Oden, Laurie and
        // Amelie lie, then the rest point. Maxwell's position and Jordy's first position are not
        // in the list.
        mover.positions = new List<Vector2> { jordyLastPosition, deathPositions["Aleph"], deathPositions["Zakary"], deathPositions["Oden"], deathPositions["Laurie"], deathPositions["Amelie"], crosshairRest };
        mover.initialSpeed = 50;
        mover.acceleration = 200;
        crosshair.AddComponent<AlphaIncrease>();
        crosshair.AddComponent<AlphaDecrease>();

        foreach (string characterName in characterNames)
        {
            // Every character starts at (100, -200), below the view's y 0 to 250, so all seven
            // body circles overlap there until they are moved.
            GameObject holder = Make(characterName + "Parent", null, 100, -200);
            GameObject character = Make(characterName, holder.transform, 100, -200);
            Picture(character, 16, 32, 1).sortingOrder = 1;
            character.AddComponent<Animator>();
            character.AddComponent<Movement>();
            character.AddComponent<Effects>();
            character.AddComponent<AlphaIncrease>();
            HostageDeath death = character.AddComponent<HostageDeath>();
            death.deathPosition = deathPositions[characterName];
            death.decorationSprite = new Sprite(24, 8) { name = "blood" + characterName };
            death.decorationMaterial = decorationMaterial;
            // Body circles are solid, so two characters meeting get OnCollisionEnter2D once as
            // they start to overlap, not every frame.
            Circle(character, 4, false);

            if (characterName != "Maxwell")
            {
                // With a body radius of 4 and a target radius of 8, a character touches its target
                // once the centres are under 12 apart. Maxwell gets no target.
                Vector2 target = characterName == "Jordy" ? jordyLastPosition : deathPositions[characterName];
                Circle(Make(characterName + "Target", null, target.x, target.y), 8, true);
            }

            if (characterName == "Maxwell")
            {
                // The death sound goes on the holder and the gunshot on the character, so each
                // object's audio returns its own clip.
                Sound(holder, "maxwellDeath");
                Shooting shooting = character.AddComponent<Shooting>();
                shooting.dialogueEXE = dialogueEXE;
                shooting.crosshair = crosshair;
                Sound(character, "gunshot");
                character.AddComponent<MaxwellSpecialFunctions>();
                //Placed so that it sits at the view's corner once Maxwell lies where he is hurt
                GameObject mouse = Make("MouseCircle", character.transform, 0, 0);
                // Make first gives local (-100, 200) under the character at (100, -200). This
                // overwrites it with (-100, -75), so with Maxwell at (100, 75) the circle is at
                // world (0, 0).
                mouse.transform.localPosition = new Vector2(0, 0) - deathPositions["Maxwell"];
                mouse.AddComponent<MouseUpdate>().crosshair = crosshair;
                Circle(mouse, 1, true);
            }

            if (characterName == "Jordy")
            {
                JordySpecialFunctions jordy = character.AddComponent<JordySpecialFunctions>();
                jordy.deathPosition = jordyLastPosition;
                jordy.decorationSprite = new Sprite(24, 8) { name = "bloodJordy2" };
                jordy.decorationMaterial = decorationMaterial;
                GameObject silhouette = Make("Silhouette", character.transform, 100, -200);
                Picture(silhouette, 16, 32, 1);
                silhouette.AddComponent<Shake>();
                silhouette.SetActive(false);
            }

            if (characterName == "Oden")
            {
                character.AddComponent<OdenSpecialFunctions>();
                Sound(character, "buttonPress");
            }

            if (characterName == "Laurie" || characterName == "Zakary")
            {
                GameObject decorationChild = Make("DecorationChild", character.transform, 100, -200);
                Picture(decorationChild, 8, 8, 1);
                decorationChild.SetActive(false);
            }
        }

        //Proxy, its true form and the two result screens, centred on the view
        GameObject proxy = Make("Proxy", null, 100, 125);
        Picture(proxy, 40, 40, 0);
        Sound(proxy, "proxyReveal");
        proxy.AddComponent<ProxySpecialFunctions>();
        proxy.AddComponent<ProxyLostOrWon>();
        GameObject trueForm = Make("TrueForm", proxy.transform, 100, 125);
        Picture(trueForm, 40, 60, 1);
        trueForm.SetActive(false);
        foreach (string result in new string[] { "ProxyWon", "ProxyLost" })
        {
            GameObject screen = Make(result, proxy.transform, 100, 125);
            Picture(screen, 200, 250, 1);
            screen.AddComponent<Shake>();
            // Only the outer screen is switched off, so turning it on shows its inner panel too.
            GameObject inner = Make(result + "2", screen.transform, 100, 125);
            Picture(inner, 160, 60, 1);
            inner.AddComponent<Shake>();
            screen.SetActive(false);
        }

        //The screens over the scene
        GameObject commandObject = Make("CommandEXE", null, 100, 125);
        CommandEXE commandEXE = commandObject.AddComponent<CommandEXE>();

        // Made inactive but handed to StartGame and RestartGame directly, since GameObject.Find
        // does not see inactive objects.
        GameObject transition = Make("TransitionScreen", null, 100, 125);
        Picture(transition, 200, 250, 1);
        transition.AddComponent<AlphaDecrease>();
        transition.SetActive(false);

        GameObject startScreen = Make("StartScreen", commandObject.transform, 100, 125);
        Picture(startScreen, 200, 250, 1);
        StartGame startGame = startScreen.AddComponent<StartGame>();
        startGame.commandEXE = commandEXE;
        startGame.transitionScreen = transition;
        GameObject pressSpace = Make("PressSpaceScreen", startScreen.transform, 100, 40);
        Picture(pressSpace, 120, 20, 1);
        pressSpace.AddComponent<AlphaIncrease>();
        pressSpace.AddComponent<AlphaDecrease>();

        //The restart screen's fade comes first, so that it lifts the prompt with it to full alpha
        GameObject restartScreen = Make("RestartScreen", commandObject.transform, 100, 125);
        // Alpha 0 and a disabled renderer both keep it out of Look, so it shows only once it is
        // enabled and faded in.
        Picture(restartScreen, 200, 250, 0).enabled = false;
        restartScreen.AddComponent<AlphaIncrease>();
        RestartGame restartGame = restartScreen.AddComponent<RestartGame>();
        restartGame.commandEXE = commandEXE;
        restartGame.transitionScreen = transition;
        GameObject pressR = Make("PressRScreen", restartScreen.transform, 100, 40);
        Picture(pressR, 120, 20, 0).enabled = false;
        pressR.AddComponent<AlphaIncrease>();
        pressR.AddComponent<AlphaDecrease>();

        GameObject black = Make("BlackVisualTransition", null, 100, 125);
        Picture(black, 200, 250, 0);
        black.AddComponent<AlphaIncrease>();

        GameObject pauseScreen = Make("PauseScreen", null, 100, 125);
        // The alpha is already 1, so enabling the renderer alone shows it fully.
        Picture(pauseScreen, 200, 250, 1).enabled = false;
        Sound(pauseScreen, "pause");
        PauseGame pauseGame = pauseScreen.AddComponent<PauseGame>();
        pauseGame.startScreen = startScreen;
        pauseGame.restartScreen = restartScreen;
        pauseGame.audioPlayer = audioPlayer;
        pauseGame.commandEXE = commandEXE;
        FastForward fastForward = pauseScreen.AddComponent<FastForward>();
        fastForward.pauseGame = pauseGame;
        // Each entry is the first AudioSource of its object, added earlier in Build, so Background
        // and Systems must exist before this line.
        fastForward.audioSources = new List<AudioSource> { background.audio, systems.audio };

        Camera camera = Make("Main Camera", null, 100, 125).AddComponent<Camera>();
        camera.orthographicSize = 125;
    }

    /// <summary>
    /// The parent is set before the position, and setting a parent keeps the world position, so x
    /// and y are world coordinates. For example, (100, 110) under a parent at (100, 110) gives
    /// local (0, 0).
    /// </summary>
    static GameObject Make(string name, Transform parent, float x, float y)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.parent = parent;
        gameObject.transform.position = new Vector2(x, y);

        return gameObject;
    }

    /// <summary>
    /// The sprite takes the object's name, which Look prints. The colour is white with the given
    /// alpha, and alpha 0 keeps it out of Look.
    /// </summary>
    static SpriteRenderer Picture(GameObject gameObject, float width, float height, float alpha)
    {
        SpriteRenderer renderer = gameObject.AddComponent<SpriteRenderer>();
        renderer.sprite = new Sprite(width, height) { name = gameObject.name };
        renderer.color = new Color(1, 1, 1, alpha);

        return renderer;
    }

    static void Circle(GameObject gameObject, float radius, bool isTrigger)
    {
        CircleCollider2D circle = gameObject.AddComponent<CircleCollider2D>();
        circle.radius = radius;
        circle.isTrigger = isTrigger;
    }

    /// <summary>
    /// Each call adds a new AudioSource, so on an object given two sounds, audio would return only
    /// the first.
    /// </summary>
    static void Sound(GameObject gameObject, string clipName)
    {
        gameObject.AddComponent<AudioSource>().clip = Clip(clipName);
    }

    static AudioClip Clip(string clipName)
    {
        return new AudioClip { name = clipName };
    }
}
