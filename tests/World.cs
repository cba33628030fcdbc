using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a new world: no scene, time and input at their start, every static field of the
/// game back to its initial value, and a temporary persistentDataPath. It ends with no script fault logged.
/// </summary>
public abstract class World : IDisposable
{
    protected readonly string dataPath = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));

    protected World()
    {
        Host.Reset();
        Host.Quiet = true;
        Host.Seed(7);
        Directory.CreateDirectory(dataPath);
        Host.DataPath = dataPath;
        foreach (var (field, value) in initial) field.SetValue(null, value is Array a ? a.Clone() : value);
    }

    /// <summary>The game's static fields as its types first set them, taken before any test runs.</summary>
    static readonly List<(FieldInfo, object)> initial = typeof(INICIO).Assembly.GetTypes()
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsLiteral && !f.IsInitOnly && !f.DeclaringType.ContainsGenericParameters)
        .Select(f => (f, f.GetValue(null) is Array a ? a.Clone() : f.GetValue(null))).ToList();

    public void Dispose()
    {
        var faults = Host.Errors.ToList();
        Host.Reset();
        Directory.Delete(dataPath, true);
        Assert.Empty(faults);
    }

    /// <summary>Loads the example's match scene, "Ciudad".</summary>
    protected static void LoadCity()
    {
        Host.RegisterScene("Ciudad", Ciudad.Build);
        Host.Load("Ciudad");
    }

    protected static GameObject Make(string name, GameObject parent = null, string tag = "Untagged", bool active = true) =>
        Ciudad.Make(name, parent, active, tag);

    protected static GameObject At(GameObject g, float x, float y, float z)
    {
        g.transform.position = new Vector3(x, y, z);
        return g;
    }
}
