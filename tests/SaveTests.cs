/*
 * Checks that every public field DataCollector declares, reached by reflection, survives Save then
 * Load through playerInfo.dat in the test's save folder, and that a file which is not JSON leaves
 * the fields as they were.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class SaveTests : EngineTest
{
    /// <summary>
    /// Only fields declared on DataCollector itself take part, not inherited ones.
    /// </summary>
    private static readonly FieldInfo[] fields = typeof(DataCollector).GetFields(BindingFlags.Public | BindingFlags.Instance)
        .Where(f => f.DeclaringType == typeof(DataCollector)).ToArray();

    private static DataCollector NewCollector() => new GameObject("SavingObject", typeof(DataCollector)).GetComponent<DataCollector>();

    /// <summary>Gives every field a value of its own, unlike its neighbours and unlike the default.</summary>
    private static DataCollector Filled(int seed)
    {
        var data = NewCollector();
        for (var i = 0; i < fields.Length; i++)
        {
            var f = fields[i];
            // Bools follow the parity of index plus seed, ints are 1000 plus index plus seed, the
            // rest get 25.5 plus seed, so seeds 0 and 1 differ in every field.
            f.SetValue(data, f.FieldType == typeof(bool) ? (i + seed) % 2 == 0 : f.FieldType == typeof(int) ? (object)(1000 + i + seed) : 25.5f + seed);
        }
        return data;
    }

    [Fact]
    public void SaveThenLoadGivesBackEveryField()
    {
        var saved = Filled(0);
        saved.Save();
        Assert.True(File.Exists(Path.Combine(saveFolder, "playerInfo.dat")));
        var loaded = NewCollector();
        loaded.Load();
        Assert.All(fields, f => Assert.Equal(f.GetValue(saved), f.GetValue(loaded)));
        // Saving a seed-1 collector overwrites the file, so reloading must change every field.
        Filled(1).Save();
        loaded.Load();
        Assert.All(fields, f => Assert.NotEqual(f.GetValue(saved), f.GetValue(loaded)));
    }

    [Fact]
    public void UnreadableSaveChangesNothing()
    {
        var data = Filled(1);
        // The file is not valid JSON, so Load must leave the seed-1 values in place.
        File.WriteAllText(Path.Combine(saveFolder, "playerInfo.dat"), "{ not json");
        data.Load();
        var expected = Filled(1);
        Assert.All(fields, f => Assert.Equal(f.GetValue(expected), f.GetValue(data)));
    }
}
