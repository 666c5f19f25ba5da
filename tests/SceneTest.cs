using System.Reflection;
using NUnit.Framework;
using UnityEngine;

/// <summary>Each test starts with an empty engine, a fresh repository and English texts.</summary>
public abstract class SceneTest
{
    [SetUp]
    public void ResetWorld()
    {
        EngineHost.Reset();
        typeof(Repository).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        LanguageGlobal.currentLanguage = Language.English;
    }

    protected static void Load(string name, System.Action builder)
    {
        EngineHost.RegisterLevel(name, builder);
        Application.LoadLevel(name);
        EngineHost.Step();
    }

    protected static void Balls(DeviceType type, float balls) { Repository.Instance.GetDevice(type).CurrentBalls = balls; }

    protected static Color ColorOf(Component c) { return c.renderer.material.color; }
}
