/*
 * Unit tests of single scripts, each run on a freshly built scene before Space. Each test calls a
 * script's methods directly, advances time through Session.Run("wait …"), and checks positions,
 * alpha, animator flags, clip names and the bubbles drawn in GUI.drawnBoxes. The Scene helper runs
 * one frame first, so every behaviour has started before a test calls into it. Ranges in the
 * asserts leave room for fixed steps of 0.02 s and for floating-point rounding.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules the jobs rest on, one group a script, each on the host's scene before Space is pressed.
/// </summary>
public class RuleTests
{
    /// <summary>
    /// One 0.02 s frame is enough to call Start on every behaviour of an active object, because the
    /// stub loop starts pending behaviours before each fixed step.
    /// </summary>
    static Session Scene()
    {
        Session game = new Session();
        game.Run("wait 0.02");

        return game;
    }

    [Fact]
    public void MovementLastsDistanceOverSpeedStopsOnACollisionAndTakesTheNewestOrder()
    {
        Session game = Scene();
        Movement zakary = Session.Find<Movement>("Zakary");
        Animator animator = Session.Find<Animator>("Zakary");
        Transform body = zakary.transform;

        // Speed 20 over distance 10 lasts 10 / 20 = 0.5 s. So Zakary must still be walking right
        // at 0.4 s and stopped, with his animator flag cleared, at 0.6 s.
        zakary.MoveRight(20, 10);
        game.Run("wait 0.4");
        Assert.Equal("Right", zakary.GetDirection());
        Assert.True(animator.GetBool("isMovingRight"));
        game.Run("wait 0.2");
        Assert.Equal("Stop", zakary.GetDirection());
        Assert.False(animator.GetBool("isMovingRight"));
        Assert.InRange(body.position.x, 128.5f, 129.1f);

        Vector2 before = body.position;
        // The upward order would last 100 / 20 = 5 s, but at 0.5 s, about 10 units up, the left
        // order replaces it. Then only the 10 units to the left are walked, and the climb stops
        // where it was.
        zakary.MoveUp(20, 100);
        game.Run("wait 0.5");
        zakary.MoveLeft(20, 10);
        game.Run("wait 1");
        Assert.Equal("Stop", zakary.GetDirection());
        Assert.False(animator.GetBool("isMovingUp"));
        Assert.InRange(body.position.y - before.y, 9.9f, 10.1f);
        Assert.InRange(before.x - body.position.x, 9.5f, 10.1f);

        //Jordy stands at (100, -43): walking down onto him ends the order early
        body.parent.position = new Vector2(100, -30);
        // Walking 50 down would take 2.5 s. Stopping by 0.5 s, between -36 and -34, shows the
        // collision with Jordy ends the order.
        zakary.MoveDown(20, 50);
        game.Run("wait 0.5");
        Assert.Equal("Stop", zakary.GetDirection());
        Assert.InRange(body.position.y, -36, -34);
    }

    [Fact]
    public void DialogueBubblesLastTheirReadingTimeAndTakeTheirDecorationsAndVoiceWithThem()
    {
        Session game = Scene();
        DialogueEXE dialogue = Session.Find<DialogueEXE>("Systems");
        AudioSource voice = Session.Find<AudioSource>("Systems");

        // Given a time of 0, the bubble's reading time is counted from its words: 3 words × 0.54 s
        // = 1.62 s. So the bubble and both decorations are there at 1.5 s and gone at 1.7 s.
        // Saying also switches the voice clip to the speaker's.
        dialogue.Say(GameObject.Find("Zakary"), "one two three", 0, true, 0);
        Assert.Equal(3 * 0.54f, dialogue.GetLastMessageAppearanceTime(), 4);
        Assert.Equal("voiceZakary", voice.clip.name);
        game.Run("wait 1.5");
        Assert.Equal(new List<string> { "one two three" }, GUI.drawnBoxes);
        Assert.NotNull(GameObject.Find("dialogueDecorationZakary"));
        Assert.NotNull(GameObject.Find("speakerNameDecorationZakary"));
        game.Run("wait 0.2");
        Assert.Empty(GUI.drawnBoxes);
        Assert.Null(GameObject.Find("dialogueDecorationZakary"));
        Assert.Null(GameObject.Find("speakerNameDecorationZakary"));

        // A given time of 5 is used as it stands, and a false decoration flag leaves no decoration
        // for Maxwell.
        dialogue.Say(GameObject.Find("Maxwell"), "first", 5, false, 0);
        Assert.Equal(5, dialogue.GetLastMessageAppearanceTime());
        Assert.Null(GameObject.Find("dialogueDecorationMaxwell"));
        // DestroyDialogue(-1) removes Oden's later bubble together with its decoration and leaves
        // the first one, so one bubble, "first", is drawn.
        dialogue.Say(GameObject.Find("Oden"), "second", 5, true, 0);
        dialogue.DestroyDialogue(-1);
        game.Run("wait 0.02");
        Assert.Equal(1, dialogue.GetDialogueNumber());
        Assert.Equal(new List<string> { "first" }, GUI.drawnBoxes);
        Assert.Null(GameObject.Find("dialogueDecorationOden"));

        // The Proxy's voice clip is chosen by the decoration flag: one clip for plain lines,
        // another for decorated ones.
        dialogue.ProxySays("quiet", 1, false, 0);
        Assert.Equal("voiceProxyUndecorated", voice.clip.name);
        dialogue.ProxySays("loud", 1, true, 0);
        Assert.Equal("voiceProxyDecorated", voice.clip.name);
    }

    [Fact]
    public void FadesArePinnedAtTheirEndAndAChildAlreadyThereStopsNoOther()
    {
        Session game = Scene();
        SpriteRenderer aleph = Session.Find<SpriteRenderer>("Aleph");
        SpriteRenderer ceiling = Session.Find<SpriteRenderer>("Ceiling");

        // Starting 0.01 below full, two frames of fading must land exactly on 1 and end the fade,
        // not overshoot it. The decrease below does the same towards 0.
        aleph.color = new Color(1, 1, 1, 0.99f);
        Session.Find<AlphaIncrease>("Aleph").StartAlphaIncrease();
        game.Run("wait 0.04");
        Assert.Equal(1, aleph.color.a);
        Assert.False(Session.Find<AlphaIncrease>("Aleph").isIncreasing());

        ceiling.color = new Color(1, 1, 1, 0.01f);
        Session.Find<AlphaDecrease>("Ceiling").StartAlphaDecrease();
        game.Run("wait 0.04");
        Assert.Equal(0, ceiling.color.a);
        Assert.False(Session.Find<AlphaDecrease>("Ceiling").isDecreasing());

        //The door has no sprite of its own: a part already at 0 stays there, the other fades on, and the last ends it
        Session.Find<SpriteRenderer>("DoorPart1").color = new Color(1, 1, 1, 0);
        // The Door's parts fade in its place. One part starting at 0 must stay at 0 and must not
        // end the fade early, while the other fades on. The fade must be over within 1.1 s.
        Session.Find<AlphaDecrease>("Door").StartAlphaDecrease();
        game.Run("wait 1.1");
        Assert.Equal(0, Session.Find<SpriteRenderer>("DoorPart1").color.a);
        Assert.Equal(0, Session.Find<SpriteRenderer>("DoorPart2").color.a);
        Assert.False(Session.Find<AlphaDecrease>("Door").isDecreasing());

        //A prompt already at full alpha holds the restart screen back no more
        Session.Find<SpriteRenderer>("PressRScreen").color = new Color(1, 1, 1, 1);
        Session.Find<AlphaIncrease>("RestartScreen").StartAlphaIncrease();
        game.Run("wait 1.1");
        Assert.Equal(1, Session.Find<SpriteRenderer>("PressRScreen").color.a);
        Assert.Equal(1, Session.Find<SpriteRenderer>("RestartScreen").color.a);
    }

    [Fact]
    public void EachDelayOfTheQueueTogglesTheLightOnceThenItStays()
    {
        Session game = Scene();
        LightManager lights = Session.Find<LightManager>("LightManager");
        SpriteRenderer dark = Session.Find<SpriteRenderer>("LightManager");

        // Delays of 0.1 and 0.2 s are used in turn, each one toggling once. The dark overlay is on
        // at first, off at 0.16 s, still off at 0.26 s and back on at 0.36 s, after 0.1 + 0.2 =
        // 0.3 s. It then stays on once the queue is used up.
        lights.SetDelayQueue(new List<float> { 0.1f, 0.2f });
        lights.SwitchLight();
        Assert.True(dark.enabled);
        game.Run("wait 0.16");
        Assert.False(dark.enabled);
        game.Run("wait 0.1");
        Assert.False(dark.enabled);
        game.Run("wait 0.1");
        Assert.True(dark.enabled);
        game.Run("wait 2");
        Assert.True(dark.enabled);
    }

    [Fact]
    public void TheDoorOpensIntoTheWallsAndClosesBackOutOfThem()
    {
        Session game = Scene();
        DoorControl door = Session.Find<DoorControl>("Door");
        Transform part1 = GameObject.Find("DoorPart1").transform;
        Transform part2 = GameObject.Find("DoorPart2").transform;

        // Opening moves the two parts 20 units apart, part 1 to about 130 and part 2 to about 70.
        // Closing brings them back to about 110 and 90. Each range allows up to 0.4 units short of
        // the end point.
        door.Open();
        game.Run("wait 3");
        Assert.InRange(part1.position.x, 130, 130.4f);
        Assert.InRange(part2.position.x, 69.6f, 70);

        door.Close();
        game.Run("wait 3");
        Assert.InRange(part1.position.x, 109.6f, 110);
        Assert.InRange(part2.position.x, 90, 90.4f);
    }

    [Fact]
    public void TheCrosshairGoesToTheNamedSpotSpeedingUpOnTheWay()
    {
        Session game = Scene();
        MoveCrosshairToPosition mover = Session.Find<MoveCrosshairToPosition>("Crosshair");
        Transform crosshair = mover.transform;
        string[] names = { "Jordy", "Aleph", "Zakary", "Oden", "Laurie", "Amelie", "Default" };

        // Each name in this order must land the crosshair exactly on the entry of positions with
        // the same index, with "Default" as the last entry.
        for (int i = 0; i < names.Length; i++)
        {
            mover.MoveToTarget(names[i]);
            game.Run("wait 3");
            Assert.Equal(mover.positions[i], (Vector2)crosshair.position);
        }

        // "Maxwell" is not in the list. The crosshair starts this call on the Default spot and
        // must still be there 1 s later.
        mover.MoveToTarget("Maxwell");
        game.Run("wait 1");
        Assert.Equal(mover.positions[6], (Vector2)crosshair.position);

        float[] firstSteps = new float[2];
        // Two trips, Default to Oden and back. On each, a step taken later in the trip must be
        // more than 0.5 units longer than the first step. Equal first steps, to 3 decimals, show
        // that the speed-up starts over on each trip.
        for (int trip = 0; trip < 2; trip++)
        {
            Vector2 start = crosshair.position;
            mover.MoveToTarget(trip == 0 ? "Oden" : "Default");
            game.Run("wait 0.02");
            firstSteps[trip] = ((Vector2)crosshair.position - start).magnitude;
            Vector2 later = crosshair.position;
            game.Run("wait 0.2", "wait 0.02");
            Vector2 moved = crosshair.position;
            game.Run("wait 0.02");
            Assert.True(((Vector2)crosshair.position - moved).magnitude > firstSteps[trip] + 0.5f);
            game.Run("wait 3");
        }
        Assert.Equal(firstSteps[0], firstSteps[1], 3);
    }

    [Fact]
    public void ShakingStaysWithinTheRadiusAndEndsBackAtTheCentre()
    {
        Session game = Scene();
        Transform elevator = GameObject.Find("Elevator").transform;
        Vector2 centre = GameObject.Find("ElevatorShaft").transform.position;
        float farthest = 0;

        // Shaking with 3 as the radius is sampled over 45 frames, 0.9 s. The farthest distance
        // from the shaft's centre must lie between 1 and 3.
        elevator.GetComponent<Shake>().StartShaking(3, 1);
        for (int i = 0; i < 45; i++)
        {
            game.Run("wait 0.02");
            farthest = System.Math.Max(farthest, ((Vector2)elevator.position - centre).magnitude);
        }
        Assert.InRange(farthest, 1, 3);

        // By 1.1 s the shake must have ended with the elevator exactly on the shaft's centre.
        game.Run("wait 0.2");
        Assert.Equal(centre, (Vector2)elevator.position);
    }

    [Fact]
    public void TheFlashUsesItsColourOrWhiteThenTheNormalSpriteComesBack()
    {
        Session game = Scene();
        Effects effects = Session.Find<Effects>("Aleph");
        SpriteRenderer aleph = Session.Find<SpriteRenderer>("Aleph");

        // With no colour given, the flash uses the text shader in white. After 0.2 s the default
        // sprite shader is back.
        effects.Illuminate(0.1f);
        game.Run("wait 0.02");
        Assert.Equal("GUI/Text Shader", aleph.material.shader.name);
        Assert.Equal(Color.white, aleph.color);
        game.Run("wait 0.2");
        Assert.Equal("Sprites/Default", aleph.material.shader.name);

        // A given colour, here blue, is used during the flash. Afterwards the sprite's colour must
        // be back to white as well as its shader.
        effects.Illuminate(0.1f, new Color(0, 0, 1));
        game.Run("wait 0.02");
        Assert.Equal("GUI/Text Shader", aleph.material.shader.name);
        Assert.Equal(new Color(0, 0, 1), aleph.color);
        game.Run("wait 0.2");
        Assert.Equal("Sprites/Default", aleph.material.shader.name);
        Assert.Equal(Color.white, aleph.color);
    }

    [Fact]
    public void OnlyTracksSevenAndEightLoopAndANewTrackClearsTheStop()
    {
        Session game = Scene();
        AudioPlayer player = Session.Find<AudioPlayer>("Systems");
        AudioSource music = Session.Find<AudioSource>("Background");

        // Each track number n plays clip "bgm" + n. Only tracks 7 and 8 loop.
        for (int track = 0; track < 10; track++)
        {
            player.playBGM(track);
            Assert.Equal("bgm" + track, music.clip.name);
            Assert.Equal(track == 7 || track == 8, music.loop);
        }

        // Stopping through the player sets stoppedThroughCommand, and the next playBGM clears it
        // again.
        player.StopCurrentBGM();
        Assert.False(music.isPlaying);
        Assert.True(player.stoppedThroughCommand);
        player.playBGM(3);
        Assert.True(music.isPlaying);
        Assert.False(player.stoppedThroughCommand);
    }

    [Fact]
    public void AimingRaisesOnlyOneTargetFlagAndCancellingSetsTheGivenState()
    {
        Session game = Scene();
        Shooting shooting = Session.Shooting;
        Animator maxwell = Session.Find<Animator>("Maxwell");
        string[] targets = { "Jordy", "Aleph", "Laurie", "Zakary", "Oden", "Amelie", "Nothing" };

        // Aiming at a second target must drop the first target's flag, so out of the six targets
        // and "Nothing" only Oden's is raised.
        shooting.AimAt("Jordy");
        shooting.AimAt("Oden");
        foreach (string target in targets)
        {
            Assert.Equal(target == "Oden", maxwell.GetBool("isAimingAt" + target));
        }
        Assert.Equal("Oden", shooting.activeHostage);

        // Cancelling clears both the general aiming flag and the one for the target, and empties
        // activeHostage. The state named in the argument is then raised: "Sitting" raises neither
        // isHeadedUp nor isDead, while "HeadedUp" and "isDead" each raise their own flag.
        shooting.CancelAiming("Sitting");
        Assert.False(maxwell.GetBool("isAiming") || maxwell.GetBool("isAimingAtOden"));
        Assert.False(maxwell.GetBool("isHeadedUp") || maxwell.GetBool("isDead"));
        Assert.Equal("", shooting.activeHostage);

        shooting.CancelAiming("HeadedUp");
        Assert.True(maxwell.GetBool("isHeadedUp"));
        Assert.False(maxwell.GetBool("isDead"));

        shooting.CancelAiming("isDead");
        Assert.True(maxwell.GetBool("isDead"));
    }

    [Fact]
    public void MusicStoppedBeforeThePauseStaysStoppedAfterIt()
    {
        Session game = Scene();
        AudioSource music = Session.Find<AudioSource>("Background");

        // Music that was playing before a pause and resume must be playing afterwards.
        game.Run("key Space", "wait 1.1");
        Assert.True(music.isPlaying);
        game.Run("key P", "key P");
        Assert.True(music.isPlaying);

        // Music stopped on its AudioSource before the pause must stay stopped after the resume,
        // and the player's stop flag must then be set.
        music.Stop();
        game.Run("key P", "key P");
        Assert.False(music.isPlaying);
        Assert.True(Session.Find<AudioPlayer>("Systems").stoppedThroughCommand);
    }
}
