using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one world per process: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts with PlayerLoop.Reset() and a fresh PlayerPrefs file, and builds the objects its
/// job needs with the start's Scene toolkit, as the scene would hold them.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected readonly string PrefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");

    protected GameTest()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", PrefsFile);
        PlayerLoop.Reset();
        Scene.Clear();
    }

    public void Dispose()
    {
        PlayerLoop.Reset();
        File.Delete(PrefsFile);
    }

    /// <summary>What the game prints (the ads shown, the store's answers) while the action runs.</summary>
    protected static string Printed(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter printed = new StringWriter();
        Console.SetOut(printed);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return printed.ToString();
    }
}
