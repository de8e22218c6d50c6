using System;

// Plays Unity's part for the start: builds the Initialize scene and steps frames.
public static class Program
{
    public static int Main()
    {
        Console.WriteLine("host: the engine stand-in is not in yet");
        return 0;
    }
}
