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

    /// <summary>The main camera with its orbit script, looking at a target at the origin.</summary>
    protected static MouseEllipseOrbit OrbitCamera(Vector3 position)
    {
        var camera = Host.Make("Main Camera", null, typeof(Camera));
        camera.tag = "MainCamera";
        camera.transform.position = position;
        camera.transform.LookAt(Vector3.zero);
        var orbit = camera.AddComponent<MouseEllipseOrbit>();
        orbit.target = Host.Make("Camera target").transform;
        return orbit;
    }

    /// <summary>Presses and holds the orbit button, so the orbit script raises OrbitMode every frame.</summary>
    protected static void Orbit()
    {
        EngineHost.SetMouseButton(1, true);
        EngineHost.Step();
    }


}
