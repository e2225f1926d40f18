using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts with an empty engine and its own save folder; Launch starts the game as the
/// example program does, and Run feeds it the program's commands.
/// </summary>
public abstract class EngineTest : IDisposable
{
    protected readonly string saveFolder = Directory.CreateTempSubdirectory().FullName;

    protected EngineTest()
    {
        Engine.Reset();
        Application.persistentDataPath = saveFolder;
    }

    public void Dispose() => Directory.Delete(saveFolder, true);

    protected string SaveFile => Path.Combine(saveFolder, "playerInfo.dat");

    protected static DataCollector Data => UnityEngine.Object.FindObjectOfType<DataCollector>();

    /// <summary>Starts at the Intro scene, with the given save file when there is one.</summary>
    protected void Launch(string save = null)
    {
        if (save != null)
        {
            File.WriteAllText(SaveFile, save);
        }
        Commands.Launch();
    }

    protected static void Run(params string[] lines)
    {
        foreach (var line in lines)
        {
            Commands.Run(line);
        }
    }

    protected static int Count(string name) => Engine.Objects.Count(o => o.name == name);

    protected static string TextOf(string name) => GameObject.Find(name).GetComponent<Text>().text;
}
