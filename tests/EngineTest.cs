using System;
using MultiplayerServerStandIn;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene and fresh game data, and acts as the engine: it builds the
/// objects a scene would hold and steps frames.
/// </summary>
public abstract class EngineTest
{
    protected EngineTest()
    {
        EngineHost.Clear();
        MultiplayerServer.Clear();
        LevelLineupManager.data = new LevelData();
        BikeLineupManager.data = new BikeData();
        DataManager.StarsToAnimate = 0;
        DataManager.PlayerXPLevel = 0;
    }

    protected static GameObject Make(string name, Transform parent = null, params Type[] components)
    {
        var g = new GameObject(name, components);
        if (parent != null) g.transform.SetParent(parent, false);
        return g;
    }

    protected static T Add<T>(string name, Transform parent = null) where T : Component
    {
        return Make(name, parent).AddComponent<T>();
    }

    protected static void Frames(int count, float deltaTime = 0.1f)
    {
        for (int i = 0; i < count; i++) EngineHost.Frame(deltaTime);
    }

    protected static void Near(float expected, float actual) => Assert.Equal(expected, actual, 3);

    protected static void Near(Vector3 expected, Vector3 actual)
    {
        Near(expected.x, actual.x);
        Near(expected.y, actual.y);
        Near(expected.z, actual.z);
    }

    /// <summary>Gives the levels, in order, these best stars.</summary>
    protected static void SetBestStars(params int[] stars)
    {
        for (int i = 0; i < stars.Length; i++) LevelLineupManager.data.Levels[i].LevelCollected.BestStars = stars[i];
    }
}
