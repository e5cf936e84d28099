// The start: does the engine's part. It builds the scenes in code, loads the menu scene and reads
// commands from standard input, a line each, running one frame after each (see README).
using System;

public static class Program
{
    public static void Main()
    {
        Commands.Start();
        string line;
        while (!Commands.Quit && (line = Console.ReadLine()) != null)
        {
            Commands.Run(line);
        }
    }
}
