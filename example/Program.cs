using System;

/// <summary>
/// Starts the game on the start screen and plays one typed command a line until the input ends.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Host host = new Host(Console.Out);
        string line;

        while ((line = Console.ReadLine()) != null)
        {
            host.Run(line);
        }
    }
}
