/*
 * Checks the pointer-driven parts of two scenes. In the transistor scene, play, pause and replay
 * buttons and a slider drive a ten-second clip, and each stage tip is shown while the clip time
 * lies in its interval. In the monitor scene, dragging an RGB slider moves it along z and sets the
 * alpha of a filter and a light, a crystal's angle and a union's three channels. Both build a
 * tagged main camera whose orbit script the drag must suspend.
 */
using MonitorSpace;
using NUnit.Framework;
using Transistor;
using UnityEngine;

public class TransistorMonitorTests : SceneTest
{
    [Test]
    public void E_TransistorClipIsPlayedPausedAndSeekedWithItsTips()
    {
        TransistorManager manager = null;
        Load("Transistor", () =>
        {
            var camera = Host.Make("Main Camera", null, typeof(Camera), typeof(MouseEllipseOrbit));
            camera.tag = "MainCamera";
            camera.GetComponent<MouseEllipseOrbit>().target = Host.Make("target").transform;
            var stage = Host.Make("GUI", null, typeof(BitStage)).transform;
            var go = Host.Make("Transistor");
            Host.Clips(go, Host.Clip("Making", 10)).clip = go.animation["Making"].clip;
            // ClampForever keeps the clip on its last frame instead of looping.
            go.animation["Making"].wrapMode = WrapMode.ClampForever;
            manager = go.AddComponent<TransistorManager>();
            var gui = manager.guiManager;
            gui.winControl = Host.Control<BitWindow>("Control", stage, 0, 600, 400, 100);
            gui.playAnimButton = Host.Control<BitButton>("play", gui.winControl.transform, 0, 0, 50, 30);
            gui.pauseAnimButton = Host.Control<BitButton>("pause", gui.winControl.transform, 60, 0, 50, 30);
            gui.replayAnimButton = Host.Control<BitButton>("replay", gui.winControl.transform, 120, 0, 50, 30);
            gui.slider = Host.Control<BitHorizontalSlider>("slider", gui.winControl.transform, 0, 50, 200, 20);
            // The slider's maximum equals the clip length, so a slider value reads as seconds of
            // clip time.
            gui.slider.Max = 10;
            // Two stages split the clip at 5 seconds; each shows its tip while the time lies in
            // its interval.
            manager.stageManagers = new[] { Stage(stage, 0, 5), Stage(stage, 5, 10) };
        });
        var state = manager.animation["Making"];
        var gui = manager.guiManager;
        EngineHost.Step(10);
        Assert.That(state.time, Is.EqualTo(0.22f).Within(0.001f));
        // The slider may trail the clip by one frame, hence the wider tolerance.
        Assert.That(gui.slider.Value, Is.EqualTo(state.time).Within(0.021f), "the slider follows the clip, read in Update before the clip moves");

        Host.Click(gui.pauseAnimButton);
        Assert.That(AnimationUtils.isPause(manager.animation) && gui.playAnimButton.Visible && !gui.pauseAnimButton.Visible, Is.True);

        var r = gui.slider.ScreenRect;
        // Converts the slider's GUI rect, which counts y from the top, to mouse coordinates
        // counted from the bottom, aiming 10 px into the 20 px height at 70 percent of its width:
        // 0.7 × 10 = 7 seconds.
        EngineHost.MousePosition = new Vector3(r.x + r.width * 0.7f, Screen.height - r.y - 10, 0);
        Host.Press(0);
        Assert.That(state.time, Is.EqualTo(7f).Within(0.001f));
        // 7 lies in the 5 to 10 interval, so only the second tip shows.
        Assert.That(!manager.stageManagers[0].detailTip.Visible && manager.stageManagers[1].detailTip.Visible, Is.True, "the tip of the stage holding 7");
        Assert.That(AnimationUtils.isPause(manager.animation), Is.True, "seeking pauses");

        Host.Click(gui.playAnimButton);
        EngineHost.Step(5);
        Assert.That(state.time, Is.GreaterThan(7f));
        Assert.That(gui.pauseAnimButton.Visible && !gui.playAnimButton.Visible, Is.True);
        Host.Click(gui.replayAnimButton);
        Assert.That(state.time, Is.LessThan(0.1f), "replay rewinds");
    }

    /// <summary>
    /// The tip window starts hidden and is named after the interval's lower bound.
    /// </summary>
    static StageManager Stage(Transform stage, float min, float max)
    {
        var tip = Host.Control<BitWindow>("tip" + min, stage, 500, 0, 200, 100);
        tip.Visible = false;
        return new StageManager { detailTip = tip, interval = new Interval { min = min, max = max } };
    }

    [Test]
    public void F_DraggingTheSliderSetsAlphaAngleAndChannel()
    {
        RGBSlider slider = null; RGBFilter filter = null; LightColor light = null; LiquidCrystal crystal = null; UnionColor union = null;
        Load("Monitor", () =>
        {
            var camera = Host.Make("Main Camera", null, typeof(Camera));
            camera.tag = "MainCamera";
            camera.transform.position = new Vector3(-10, 0, 0);
            camera.transform.LookAt(Vector3.zero);
            camera.AddComponent<MouseEllipseOrbit>().target = Host.Make("target").transform;
            slider = Host.Solid("Red slider", null, Color.red, typeof(RGBSlider)).GetComponent<RGBSlider>();
            slider.AbsoluteMaxValuePlace = new Vector3(0, 0, -2);
            filter = Host.Solid("Filter", null, Color.red, typeof(RGBFilter)).GetComponent<RGBFilter>();
            light = Host.Solid("Light", null, Color.red, typeof(LightColor)).GetComponent<LightColor>();
            crystal = Host.Make("Crystal", null, typeof(LiquidCrystal)).GetComponent<LiquidCrystal>();
            union = Host.Solid("Union", null, Color.black, typeof(UnionColor)).GetComponent<UnionColor>();
            // Every colour component reads the same slider, so one drag drives them all.
            filter.slider = light.slider = crystal.slider = union.sliderR = union.sliderG = union.sliderB = slider;
        });
        EngineHost.Step();
        var orbit = Camera.main.GetComponent<MouseEllipseOrbit>();
        var start = Camera.main.WorldToScreenPoint(slider.transform.position);
        EngineHost.MousePosition = start;
        EngineHost.UnderPointer = slider.gameObject;
        EngineHost.SetMouseButton(0, true);
        EngineHost.Step();
        // While the slider is held, the orbit script is expected to be switched off; it comes back
        // after release.
        Assert.That(orbit.enabled, Is.False);
        EngineHost.MousePosition = start + new Vector3(384 / Mathf.Sin(30 * Mathf.Deg2Rad) * Mathf.Cos(30 * Mathf.Deg2Rad) / 10, 0, 0);
        EngineHost.Step();
        EngineHost.SetMouseButton(0, false);
        EngineHost.Step();
        Assert.That(orbit.enabled, Is.True);
        // The drag is expected to leave the slider at z -1, halfway to its -2 limit.
        Assert.That(slider.transform.position.z, Is.EqualTo(-1f).Within(0.01f));
        Color32 filtered = filter.renderer.material.color, lit = light.renderer.material.color, mixed = union.renderer.material.color;
        // Halfway between 100 and 255 is 177.5, stored as 177 in Color32.
        Assert.That(filtered.a == 177 && lit.a == 177, Is.True, "alpha from 100 to 255");
        Assert.That(crystal.transform.eulerAngles.y, Is.EqualTo(45f).Within(0.1f));
        // Union takes all three channels from the same half-dragged slider, so each is 127.
        Assert.That(mixed.r == 127 && mixed.g == 127 && mixed.b == 127 && mixed.a == 255, Is.True);
    }
}
