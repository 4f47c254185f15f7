// The start: loads the first scene, then reads the player's commands from standard input, one a
// line (see Commands). PlayerPrefs are kept in the file named by the first argument.
using System;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        PlayerPrefs.Open(args.Length > 0 ? args[0] : "PlayerPrefs.txt");
        Scenes.Boot();
        string line;
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null) Commands.Run(line);
        PlayerPrefs.Save();
    }
}
