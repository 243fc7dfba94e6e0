/*
 * Turns typed lines into input for the scene and steps it in fixed frames, writing what appears.
 * The constructor builds the scene before any command is read. Run parses one command: key, click
 * and wait run frames at once, while mouse, focus and factor only set state for the next frame.
 * Frame steps PlayerLoop and writes only the bubble texts that were not drawn in the previous
 * frame where time moved. Look prints a snapshot of visible sprites, boxes, playing audio and the
 * time scale.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// Does the engine's part for the game: builds level 0, runs frames of 0.02 s and passes on the
/// typed commands listed in shared/JOBS.md. The text of each speech bubble is written once, as it
/// appears.
/// </summary>
public class Host
{
    const float frameTime = 0.02f;

    TextWriter output;
    /// <summary>
    /// Box texts of the last frame that ran with time moving.
    /// </summary>
    List<string> bubblesShown = new List<string>();

    public Host(TextWriter output)
    {
        this.output = output;

        PlayerLoop.Reset();
        PlayerLoop.levels.Add(Scene.Build);
        Scene.Build();
    }

    public void Run(string command)
    {
        // Empty entries are dropped, so extra spaces are ignored and a blank line prints nothing.
        string[] words = command.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

        if (words.Length == 0)
        {
            return;
        }

        KeyCode key;
        float x, y;

        // KeyCode names are matched case-sensitively.
        if (words[0] == "key" && words.Length == 2 && Enum.TryParse(words[1], out key))
        {
            Input.PressKey(key);
            Frame();
        }
        else if (words[0] == "mouse" && words.Length == 3 && Number(words[1], out x) && Number(words[2], out y))
        {
            Input.mousePosition = new Vector3(x, y, 0);
        }
        else if (words[0] == "click" && words.Length == 1)
        {
            Input.PressMouseButton();
            Frame();
        }
        else if (words[0] == "focus" && words.Length == 2 && (words[1] == "on" || words[1] == "off"))
        {
            PlayerLoop.Focus(words[1] == "on");
        }
        else if (words[0] == "wait" && words.Length == 2 && Number(words[1], out x))
        {
            // The frame count is rounded: wait 1 runs 50 frames, wait 0.01 gives 0.5, which rounds
            // to even and runs 0, and a negative wait runs none.
            for (int frames = (int)Math.Round(x / frameTime); frames > 0; frames--)
            {
                Frame();
            }
        }
        else if (words[0] == "factor" && words.Length == 2 && Number(words[1], out x))
        {
            GameObject.Find("PauseScreen").GetComponent<FastForward>().factor = x;
        }
        else if (words[0] == "look" && words.Length == 1)
        {
            Look();
        }
        else
        {
            output.WriteLine("unknown command: " + command.Trim() + " (key Space|P|Escape|R, mouse X Y, click, focus on|off, wait S, factor N, look)");
        }
    }

    void Frame()
    {
        PlayerLoop.RunFrame(frameTime);

        //While time stands still nothing new appears, and the hidden bubbles come back unchanged
        if (Time.timeScale == 0)
        {
            return;
        }

        // Copied so that later changes to GUI.drawnBoxes leave it intact. Each current text
        // removes one earlier match, so with earlier [A] and now [A, A, B], the second A and B are
        // written.
        List<string> earlier = bubblesShown;
        bubblesShown = new List<string>(GUI.drawnBoxes);

        foreach (string text in bubblesShown)
        {
            if (!earlier.Remove(text))
            {
                output.WriteLine("says: " + text);
            }
        }
    }

    void Look()
    {
        // Only active objects are visited, in the order they were made; disabled or fully
        // transparent sprites are skipped.
        foreach (SpriteRenderer renderer in UnityEngine.Object.FindObjectsOfType<SpriteRenderer>())
        {
            if (renderer.enabled && renderer.color.a > 0)
            {
                Vector3 position = renderer.transform.position;
                string line = "sprite " + renderer.name + " at (" + Text(position.x) + ", " + Text(position.y) + ") alpha " + Text(renderer.color.a);
                Animator animator = renderer.GetComponent<Animator>();
                List<string> flags = animator == null ? new List<string>() : animator.GetParametersOn();

                if (flags.Count > 0)
                {
                    line += " [" + string.Join(", ", flags) + "]";
                }

                output.WriteLine(line);
            }
        }

        foreach (string text in GUI.drawnBoxes)
        {
            output.WriteLine("box: " + text);
        }

        foreach (AudioSource source in UnityEngine.Object.FindObjectsOfType<AudioSource>())
        {
            if (source.isPlaying)
            {
                output.WriteLine("audio " + source.name + ": " + (source.clip == null ? "no clip" : source.clip.name));
            }
        }

        output.WriteLine("time scale " + Text(Time.timeScale));
    }

    static bool Number(string word, out float value)
    {
        // Invariant culture keeps the decimal point a dot on any locale.
        return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
    }

    static string Text(float value)
    {
        // Up to two decimals with no trailing zeros: 147.456 gives 147.46, and 100 gives 100.
        return value.ToString("0.##", CultureInfo.InvariantCulture);
    }
}
