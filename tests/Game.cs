using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A fresh run of the example, as a new player starts it: its scenes, the engine's loop, the
/// command loop and a PlayerPrefs file of its own, with what it prints kept.
/// </summary>
public sealed class Game : IDisposable {
    readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;
    public readonly string PrefsFile = Path.GetTempFileName();

    public Game(string scene, params string[] prefs) {
        // Statics outlive a scene load but not a new process.
        PlayerPositionManager.currentLevel = 0;
        TruckSwitchManager.SELECTED_TRUCK = 0;
        WeapomSwitchManager.SELECTED_WEAPON = 0;
        TimeManager.isTimerPaused = true;
        UIData.successstate = 0;
        File.WriteAllLines(PrefsFile, prefs);
        Scenes.Register();
        Console.SetOut(output);
        EngineHost.Start(scene, PrefsFile);
    }

    /// <summary>Runs the commands and returns what they printed.</summary>
    public string Do(params string[] commands) {
        int start = output.ToString().Length;
        foreach (string command in commands) Commands.Execute(command);
        string said = output.ToString().Substring(start);
        Assert.DoesNotContain("Error:", said);
        return said;
    }

    public static GameObject Find(string name) => EngineHost.Objects.FirstOrDefault(g => g.name == name);

    public static bool Shown(string name) => Find(name) is GameObject go && go.activeInHierarchy;

    public static T Get<T>(string name) => Find(name).GetComponent<T>();

    public void Dispose() {
        Console.SetOut(console);
        File.Delete(PrefsFile);
    }
}
