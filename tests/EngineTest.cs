using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts with an empty engine and its own save folder.</summary>
public abstract class EngineTest : IDisposable
{
    protected readonly string saveFolder = Directory.CreateTempSubdirectory().FullName;

    protected EngineTest()
    {
        Engine.Reset();
        Application.persistentDataPath = saveFolder;
    }

    public void Dispose() => Directory.Delete(saveFolder, true);
}
