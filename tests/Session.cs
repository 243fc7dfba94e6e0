using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

//The engine's state is global, so the tests play one at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One run of the example host, from its start, with what it printed.
/// </summary>
public class Session
{
    public StringWriter output = new StringWriter();
    Host host;

    public Session()
    {
        host = new Host(output);
    }

    public void Run(params string[] commands)
    {
        foreach (string command in commands)
        {
            host.Run(command);
        }
    }

    public static T Find<T>(string name) where T : Component
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    public static CommandEXE Command
    {
        get { return Find<CommandEXE>("CommandEXE"); }
    }

    public static Shooting Shooting
    {
        get { return Find<Shooting>("Maxwell"); }
    }

    /// <summary>
    /// Presses Space and waits, ten seconds at a time, until the aiming starts.
    /// </summary>
    public void PlayToAiming()
    {
        Run("key Space");

        for (int i = 0; i < 150 && !Shooting.playerIsAiming; i++)
        {
            Run("wait 10");
        }

        Assert.True(Shooting.playerIsAiming);
    }

    /// <summary>
    /// The mouse command that points at the object as it is shown on the screen.
    /// </summary>
    public static string MouseOver(string name)
    {
        Vector3 point = Camera.main.WorldToScreenPoint(GameObject.Find(name).transform.position);

        return "mouse " + point.x.ToString(CultureInfo.InvariantCulture) + " " + point.y.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Aims at the hostage on the screen, clicks and lets the ending play.
    /// </summary>
    public void Shoot(string hostage, float secondsAfter)
    {
        PlayToAiming();
        Run(MouseOver(hostage), "wait 1", "click", "wait " + secondsAfter.ToString(CultureInfo.InvariantCulture));
    }
}
