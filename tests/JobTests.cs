/*
 * End-to-end tests that drive one Session through its text commands ("wait", "key", "click",
 * "mouse", "focus", "factor") and then check the scene it leaves behind. They look the scene up
 * through GameObject.Find, Session.Find and the state shown on Session.Command and
 * Session.Shooting. Each test builds a fresh Session, so tests share no progress, and longer runs
 * start from the PlayToAiming and Shoot helpers. Timings are checked in scaled seconds, with a
 * window on each side, because "factor" changes Time.timeScale and the stub loop runs fixed steps
 * only when enough scaled time has built up.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job of shared/JOBS.md, each played through the example host's commands.
/// </summary>
public class JobTests
{
    [Fact]
    public void StartScreenBlinksIgnoresOtherKeysAndSpaceStartsTheMusicAtOnceAfterAWait()
    {
        Session game = new Session();
        SpriteRenderer prompt = Session.Find<SpriteRenderer>("PressSpaceScreen");
        // Tracks the prompt's alpha over 120 waits of 0.02 s. The test passes only if the alpha
        // drops to 0.02 or less and later climbs back to at least 0.98, so a prompt that fades
        // once and stays hidden fails.
        float lowest = 1;
        float highestAfterLowest = 0;

        for (int i = 0; i < 120; i++)
        {
            game.Run("wait 0.02");
            lowest = System.Math.Min(lowest, prompt.color.a);
            if (lowest <= 0.02f)
            {
                highestAfterLowest = System.Math.Max(highestAfterLowest, prompt.color.a);
            }
        }

        Assert.True(lowest <= 0.02f && highestAfterLowest >= 0.98f);

        // R, P, Escape and a lost focus on the start screen must leave everything alone: the
        // command counter stays at -1, time is not paused and the start screen remains.
        game.Run("key R", "key P", "key Escape", "focus off", "wait 3");
        Assert.Equal(-1, Session.Command.ID);
        Assert.Equal(1, Time.timeScale);
        Assert.NotNull(GameObject.Find("StartScreen"));

        //The timer counts from the level's start, so after this wait the music starts on the first step.
        //In slow motion Space falls on a frame with no physics step, and still counts
        game.Run("factor 0.5", "wait 0.02", "key Space", "factor 1", "wait 0.1");
        // Space must remove the start screen, move the command counter past 0 and start bgm0
        // within the 0.1 s after it.
        AudioSource music = Session.Find<AudioSource>("Background");
        Assert.Null(GameObject.Find("StartScreen"));
        Assert.True(Session.Command.ID > 0);
        Assert.True(music.isPlaying);
        Assert.Equal("bgm0", music.clip.name);

        // After another 0.4 s the transition screen must be partway through its fade, with alpha
        // between 0.4 and 0.6.
        game.Run("wait 0.4");
        Assert.InRange(Session.Find<SpriteRenderer>("TransitionScreen").color.a, 0.4f, 0.6f);
    }

    [Fact]
    public void TheScriptedScenePlaysToTheAimingInstructions()
    {
        Session game = new Session();
        game.PlayToAiming();
        // Everything the characters said is read from the session's text output, where each line
        // carries "says:".
        string said = game.output.ToString();

        // The scripted scene must stop at command 263. By then the elevator's door and ceiling are
        // fully transparent, and Aleph stands near (160, 146.5).
        Assert.Equal(263, Session.Command.ID);
        Assert.Contains("says: 4th floor, please.", said);
        Assert.Contains("says: Good evening, my dear hostages.", said);
        Assert.Contains("says: AAAAAAAAAAAAAAAAAAAAAAAAARGH!", said);
        Assert.Contains("says: Use the mouse to aim at the suspected hostage.", said);
        Assert.InRange(GameObject.Find("Aleph").transform.position.x, 159.9f, 160.1f);
        Assert.InRange(GameObject.Find("Aleph").transform.position.y, 146, 147);
        Assert.Equal(0, Session.Find<SpriteRenderer>("DoorPart1").color.a);
        Assert.Equal(0, Session.Find<SpriteRenderer>("Ceiling").color.a);

        // Each of the five hostages must have a death decoration. The animator flags record how
        // each one fell and that Maxwell is getting up.
        foreach (string hostage in new string[] { "Laurie", "Zakary", "Oden", "Amelie", "Jordy" })
        {
            Assert.NotNull(GameObject.Find(hostage + "DeathDecoration"));
        }
        Assert.True(Session.Find<Animator>("Amelie").GetBool("isDead"));
        Assert.True(Session.Find<Animator>("Jordy").GetBool("isDead2"));
        Assert.True(Session.Find<Animator>("Maxwell").GetBool("getUp"));

        // The aiming stage ends on bgm7, one of the two looping tracks according to RuleTests.
        AudioSource music = Session.Find<AudioSource>("Background");
        Assert.Equal("bgm7", music.clip.name);
        Assert.True(music.loop);
    }

    [Fact]
    public void AimingFollowsTheMouseAndAClickShootsAfterEightSeconds()
    {
        Session game = new Session();
        game.PlayToAiming();
        GameObject crosshair = GameObject.Find("Crosshair");

        // Hovering over Aleph for 2 s must put the crosshair exactly on (160, 147), show it at
        // full alpha and raise only Maxwell's flag for aiming at Aleph, with no dialogue bubble
        // drawn.
        game.Run(Session.MouseOver("Aleph"), "wait 2");
        Assert.Equal(new Vector2(160, 147), (Vector2)crosshair.transform.position);
        Assert.Equal(1, crosshair.GetComponent<SpriteRenderer>().color.a);
        Assert.True(Session.Find<Animator>("Maxwell").GetBool("isAimingAtAleph"));
        Assert.Empty(GUI.drawnBoxes);

        //A click while paused, or on no one, is no shot
        game.Run("key P", "click", "key P", "mouse 400 900", "wait 2", "click", "wait 9");
        // After the paused click and the click on empty sky, the crosshair must be back at (100,
        // 230) and hidden. No hostage is chosen and no decision is recorded.
        Assert.Equal(new Vector2(100, 230), (Vector2)crosshair.transform.position);
        Assert.Equal(0, crosshair.GetComponent<SpriteRenderer>().color.a);
        Assert.Equal("Nothing", Session.Shooting.activeHostage);
        Assert.False(Session.Shooting.playerMadeDecision);

        //In slow motion the click falls on a frame with no physics step; a second click is no second shot
        game.Run(Session.MouseOver("Aleph"), "wait 1", "factor 0.5", "wait 0.02", "click", "factor 1", "wait 0.02");
        // The click in slow motion lands on a frame with no fixed step, yet the decision must
        // still be recorded.
        Assert.True(Session.Shooting.playerMadeDecision);
        // Timing after the accepted click, at factor 1: 0.02 + 6.9 = 6.92 s gives silence and 7.12
        // s gives the shot sound, so the shot fires within that window. The flag for shooting
        // Aleph follows between 7.92 and 8.02 s.
        game.Run("click", "wait 6.9");
        AudioSource shot = Session.Find<AudioSource>("Maxwell");
        Assert.False(shot.isPlaying);
        game.Run("wait 0.2");
        Assert.True(shot.isPlaying);
        game.Run("wait 0.8");
        Assert.False(Session.Find<Animator>("Maxwell").GetBool("isShootingAleph"));
        game.Run("wait 0.1");
        Assert.True(Session.Find<Animator>("Maxwell").GetBool("isShootingAleph"));

        // Samples 30 frames of 0.02 s. A flash counts only if green is below 0.1 while the text
        // shader is in use. Afterwards green must be back at 1 and Aleph's animator must show her
        // dead.
        SpriteRenderer aleph = Session.Find<SpriteRenderer>("Aleph");
        bool flashedRed = false;
        for (int i = 0; i < 30; i++)
        {
            game.Run("wait 0.02");
            flashedRed |= aleph.color.g < 0.1f && aleph.material.shader.name == "GUI/Text Shader";
        }
        Assert.True(flashedRed);
        Assert.Equal(1, aleph.color.g);
        Assert.True(Session.Find<Animator>("Aleph").GetBool("isDead"));
    }

    [Fact]
    public void ShootingAlephPlaysTheLostEndingToTheRestartScreen()
    {
        Session game = new Session();
        // Shoot is a session helper that is given a hostage's name and a number, here 120.
        game.Shoot("Aleph", 120);
        string said = game.output.ToString();

        // Shooting Aleph must end at command 284 with bgm8, the ProxyWon object, and a restart
        // screen that is enabled and fully opaque.
        Assert.Equal(284, Session.Command.ID);
        Assert.Contains("says: Proxy escaped from Aleph's body since she's dead...", said);
        Assert.Contains("says: I WANT TO LIVE !", said);
        Assert.Equal("bgm8", Session.Find<AudioSource>("Background").clip.name);
        Assert.NotNull(GameObject.Find("ProxyWon"));
        Assert.True(Session.Find<SpriteRenderer>("RestartScreen").enabled);
        Assert.Equal(1, Session.Find<SpriteRenderer>("RestartScreen").color.a);
    }

    [Fact]
    public void ShootingAnInnocentNamesHerAndPlaysTheLostEnding()
    {
        Session game = new Session();
        game.Shoot("Laurie", 120);
        string said = game.output.ToString();

        // Shooting an innocent takes another branch of the script that ends at command 289, and it
        // also closes on bgm8, ProxyWon and the restart screen.
        Assert.Equal(289, Session.Command.ID);
        Assert.Contains("says: Laurie...", said);
        Assert.Contains("says: She was already dead... It was worthless to shoot her !", said);
        Assert.Contains("says: And you truly finished her by shooting with your gun ?", said);
        Assert.Equal("bgm8", Session.Find<AudioSource>("Background").clip.name);
        Assert.NotNull(GameObject.Find("ProxyWon"));
        Assert.True(Session.Find<SpriteRenderer>("RestartScreen").enabled);
    }

    [Fact]
    public void ShootingJordyWinsAndEndsTheGame()
    {
        Session game = new Session();
        game.Shoot("Jordy", 12);
        Assert.NotNull(GameObject.Find("Silhouette"));

        // Waits in 1 s steps for at most 30 s until the win line appears, so the test does not
        // depend on when exactly that line is said.
        for (int i = 0; i < 30 && !game.output.ToString().Contains("YOU WIN, HUMAN."); i++)
        {
            game.Run("wait 1");
        }
        Assert.NotNull(GameObject.Find("TrueForm"));

        // After the 150 s wait, key P must not pause the ended game: timeScale stays 1. The game
        // must sit at command 303 with bgm9, a black screen and ProxyLost, and with no restart
        // screen.
        game.Run("wait 150", "key P");
        Assert.True(Session.Command.gameEnded);
        Assert.Equal(303, Session.Command.ID);
        Assert.Null(GameObject.Find("TrueForm"));
        Assert.Equal("bgm9", Session.Find<AudioSource>("Background").clip.name);
        Assert.Equal(1, Session.Find<SpriteRenderer>("BlackVisualTransition").color.a);
        Assert.NotNull(GameObject.Find("ProxyLost"));
        Assert.False(Session.Find<SpriteRenderer>("RestartScreen").enabled);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void PauseStopsTimeAndHidesTheBubblesUntilResumed()
    {
        Session game = new Session();
        game.Run("key Space");
        // Waits in 0.5 s steps, for at most 100 s, until the first bubble is drawn, so that the
        // pause falls while someone is speaking.
        for (int i = 0; i < 200 && GUI.drawnBoxes.Count == 0; i++)
        {
            game.Run("wait 0.5");
        }
        Transform zakary = GameObject.Find("Zakary").transform;
        AudioSource music = Session.Find<AudioSource>("Background");

        // While paused, timeScale is 0 and Zakary's x stays put. The pause screen shows and plays
        // its sound, the music stops, and the bubble and its decoration are hidden.
        game.Run("key P");
        Vector3 held = zakary.position;
        game.Run("wait 1");
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(held.x, zakary.position.x);
        Assert.True(Session.Find<SpriteRenderer>("PauseScreen").enabled);
        Assert.True(Session.Find<AudioSource>("PauseScreen").isPlaying);
        Assert.False(music.isPlaying);
        Assert.Empty(GUI.drawnBoxes);
        Assert.Equal(0, Session.Find<SpriteRenderer>("dialogueDecorationZakary").color.a);

        // Escape must resume: time runs at 1, the music plays, and the one bubble is drawn again.
        game.Run("key Escape", "wait 0.1");
        Assert.Equal(1, Time.timeScale);
        Assert.True(music.isPlaying);
        Assert.Single(GUI.drawnBoxes);

        // Losing focus pauses in the same way, and getting focus back resumes and hides the pause
        // screen.
        game.Run("focus off", "wait 1");
        Assert.Equal(0, Time.timeScale);
        game.Run("focus on", "wait 1");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Session.Find<SpriteRenderer>("PauseScreen").enabled);

        //Focus lost while paused by the key: coming back resumes the music too
        game.Run("key P", "focus off", "focus on", "wait 0.1");
        Assert.Equal(1, Time.timeScale);
        Assert.True(music.isPlaying);
    }

    [Fact]
    public void RKeyOnTheRestartScreenBuildsTheSceneAgain()
    {
        Session game = new Session();
        game.Shoot("Aleph", 120);
        SpriteRenderer prompt = Session.Find<SpriteRenderer>("PressRScreen");
        float lowest = 1;
        float highest = 0;
        // 110 waits of 0.02 s of the restart prompt must include one sample at or below 0.02 alpha
        // and one at or above 0.98.
        for (int i = 0; i < 110; i++)
        {
            game.Run("wait 0.02");
            lowest = System.Math.Min(lowest, prompt.color.a);
            highest = System.Math.Max(highest, prompt.color.a);
        }
        Assert.True(lowest <= 0.02f && highest >= 0.98f);

        //In slow motion R falls on a frame with no physics step, and still counts
        game.Run("factor 0.5", "wait 0.02", "key R", "wait 0.1");
        // The rebuilt level must have a reset counter, a new start screen and none of the last
        // run's remains. Aleph's animator, found again, must not show her dead.
        Assert.Equal(-1, Session.Command.ID);
        Assert.NotNull(GameObject.Find("StartScreen"));
        Assert.Null(GameObject.Find("ProxyWon"));
        Assert.Null(GameObject.Find("AlephDeathDecoration"));
        Assert.False(Session.Find<Animator>("Aleph").GetBool("isDead"));

        // A second run must start like the first: Space reaches command 1 and music plays.
        game.Run("key Space", "wait 1.1");
        Assert.Equal(1, Session.Command.ID);
        Assert.True(Session.Find<AudioSource>("Background").isPlaying);
    }

    [Fact]
    public void FastForwardScalesTimeAndPitchButPauseStillStopsIt()
    {
        Session game = new Session();
        // Fast forward starts 8 s into the scene, then one 0.02 s wait applies factor 3 before
        // Zakary's height is taken.
        game.Run("key Space", "wait 8", "factor 3", "wait 0.02");
        Transform zakary = GameObject.Find("Zakary").transform;
        float before = zakary.position.y;

        // One real second at factor 3 is 3 scaled seconds. A climb of 60 units therefore means 20
        // units per scaled second, and the music and system voices must both run at pitch 3.
        game.Run("wait 1");
        Assert.Equal(3, Time.timeScale);
        Assert.Equal(3, Session.Find<AudioSource>("Background").pitch);
        Assert.Equal(3, Session.Find<AudioSource>("Systems").pitch);
        Assert.InRange(zakary.position.y - before, 59.9f, 60.1f);

        game.Run("key P", "wait 1");
        Assert.Equal(0, Time.timeScale);
        // Unpausing must bring back the earlier factor, 3, and not the normal speed of 1.
        game.Run("key P", "wait 0.02");
        Assert.Equal(3, Time.timeScale);
    }
}
