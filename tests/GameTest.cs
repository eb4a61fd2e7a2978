using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one world per process: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts with PlayerLoop.Reset() and a fresh PlayerPrefs file.</summary>
public abstract class GameTest : IDisposable
{
    protected readonly string PrefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");

    protected GameTest()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", PrefsFile);
        PlayerLoop.Reset();
    }

    public void Dispose()
    {
        PlayerLoop.Reset();
        File.Delete(PrefsFile);
    }

    /// <summary>A scene object with one script on it, as the scene file would hold it.</summary>
    protected static T Make<T>(string name) where T : Component
    {
        return new GameObject(name).AddComponent<T>();
    }
}
