using System;
using UnityEngine;

/// <summary>
/// Starts the game at build index 0, or at the scene named first, and reads one command a line
/// until quit or the end of input.
/// </summary>
public static class Program {
    public static void Main(string[] args) {
        Scenes.Register();
        if (!EngineHost.Start(args.Length > 0 ? args[0] : null, "PlayerPrefs.txt")) return;
        string line;
        while (!EngineHost.quit && (line = Console.ReadLine()) != null && Commands.Execute(line)) { }
    }
}
