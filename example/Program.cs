// The engine's part, from the command line: loads the scene, runs the steps given as arguments
// (see Scene.Run) and prints the screen after each.
using System;

public static class Program
{
    public static void Main(string[] args)
    {
        Console.OutputEncoding = System.Text.Encoding.UTF8;
        Scene.Load();
        Console.Write(Scene.Screen());
        foreach (var step in args)
        {
            Console.WriteLine("> " + step);
            Scene.Run(step);
            Console.Write(Scene.Screen());
        }
    }
}
