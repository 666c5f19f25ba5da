/*
 * Covers the part-inspection and camera behaviours: dragging and clicking inner parts, launchers
 * that swap a detailed close-up, and the orbit camera's rotate, zoom and pan. Mouse input goes
 * through EngineHost: a test sets the position, button state and axis values, then Step runs
 * frames, so each assertion sees the state after the frames stepped since the last input. Part,
 * Arrow and Drag build the shared pieces, and Drag always ends with the button released. The last
 * test checks the camera shift driven by BoundListener and the texture scroll of OffsetTexture.
 */
using NUnit.Framework;
using UnityEngine;

public class PartsCameraTests : SceneTest
{
    /// <summary>
    /// Makes a hidden window; with withClose it also gets a btClose button inside, which H1 clicks
    /// to close a detail.
    /// </summary>
    static BitWindow Window(string name, Transform stage, bool withClose = false)
    {
        var window = Host.Control<BitWindow>(name, stage, 600, 600, 200, 100);
        window.Visible = false;
        if (withClose) Host.Control<BitButton>("btClose", window.transform, 150, 0, 50, 30);
        return window;
    }

    /// <summary>
    /// Builds a gray part with a hint, a closable detail window and a camera target of (0, 1, 0),
    /// the place H1 expects the orbit to aim at after a click.
    /// </summary>
    static InnerElement Part(string name, Transform stage)
    {
        var part = Host.Solid(name, null, Color.gray, typeof(InnerElement)).GetComponent<InnerElement>();
        part.hint = Window(name + " hint", stage);
        part.haveDetail = true;
        part.detailTip = Window(name + " detail", stage, true);
        // Both arrows share one spare renderer so that a part without its own arrows still has one
        // on each; the cooler replaces them with Arrow.
        part.arrowDisassemble.renderer = part.arrowAssemble.renderer = Host.Make("unused", null, typeof(MeshRenderer)).renderer;
        part.CameraTargetPlace = new Vector3(0, 1, 0);
        return part;
    }

    /// <summary>
    /// A hidden white arrow whose endColor is green; the part blends it toward green as the drag
    /// grows.
    /// </summary>
    static Arrow Arrow(string name)
    {
        var renderer = Host.Solid(name, null, Color.white).renderer;
        renderer.enabled = false;
        return new Arrow { renderer = renderer, endColor = Color.green };
    }

    /// <summary>
    /// Presses at from, moves a third of dx and then all of it, and releases, stepping a frame
    /// after each change so the part sees press, drag and release in order; dx 0 makes it a click
    /// in place.
    /// </summary>
    static void Drag(Vector3 from, float dx)
    {
        EngineHost.MousePosition = from;
        EngineHost.SetMouseButton(0, true);
        EngineHost.Step();
        EngineHost.MousePosition = from + new Vector3(dx / 3, 0, 0);
        EngineHost.Step();
        EngineHost.MousePosition = from + new Vector3(dx, 0, 0);
        EngineHost.Step();
        EngineHost.SetMouseButton(0, false);
        EngineHost.Step();
    }

    [Test]
    public void H1_PartsHoverDragAndOpenTheirDetail()
    {
        InnerElement cooler = null, fan = null; MouseEllipseOrbit orbit = null;
        Load("Processor", () =>
        {
            orbit = OrbitCamera(new Vector3(0, 0, -10));
            var stage = Host.Make("GUI", null, typeof(BitStage)).transform;
            cooler = Part("Cooler", stage);
            Host.Clips(cooler.gameObject, Host.Clip("Cooler@Take")).clip = cooler.animation["Cooler@Take"].clip;
            cooler.haveAnimation = true;
            cooler.mainAnimation = cooler.animation;
            cooler.animSpeed = 1;
            // maxDragDistance 90 is the drag distance at which the take clip starts.
            cooler.maxDragDistance = 90;
            cooler.arrowDisassemble = Arrow("out");
            cooler.arrowAssemble = Arrow("in");
            fan = Part("Fan", stage);
        });
        var p0 = new Vector3(500, 300, 0);
        EngineHost.MousePosition = p0;
        EngineHost.UnderPointer = cooler.gameObject;
        EngineHost.Step();
        // Hovering shows the hint, turns the part yellow and shows the disassemble arrow.
        Assert.That(cooler.hint.Visible && ColorOf(cooler) == Color.yellow && cooler.arrowDisassemble.renderer.enabled, Is.True);

        EngineHost.SetMouseButton(0, true);
        EngineHost.Step();
        // 45 of 90 is half the distance, so the arrow sits half way from white to green, (0.5, 1,
        // 0.5), and the clip has not started yet.
        EngineHost.MousePosition = p0 + new Vector3(45, 0, 0);
        EngineHost.Step();
        Assert.That(cooler.arrowDisassemble.renderer.material.color, Is.EqualTo(new Color(0.5f, 1, 0.5f)), "the arrow colours by distance");
        Assert.That(cooler.animation.isPlaying, Is.False);
        // Moving 100, past 90, plays Cooler@Take forward, marks the part Disassembled and swaps to
        // the assemble arrow.
        EngineHost.MousePosition = p0 + new Vector3(100, 0, 0);
        EngineHost.Step();
        var clip = cooler.animation["Cooler@Take"];
        Assert.That(clip.enabled && clip.speed == 1, Is.True, "past maxDragDistance the clip plays");
        Assert.That(cooler.State == InnerElementSpace.Types.State.Disassembled && cooler.arrowAssemble.renderer.enabled && !cooler.arrowDisassemble.renderer.enabled, Is.True);
        EngineHost.SetMouseButton(0, false);
        // The drag ended away from the press point, so the release opens no detail.
        EngineHost.Step(60);
        Assert.That(cooler.detailTip.Visible, Is.False, "a drag opens no detail");

        Drag(p0, 100);
        // The second drag plays the clip back from near its end at speed -1, hence a time above
        // 0.9, and returns the state to Assembled.
        Assert.That(clip.enabled && clip.speed == -1 && clip.time > 0.9f, Is.True, "a second drag plays it back");
        Assert.That(cooler.State, Is.EqualTo(InnerElementSpace.Types.State.Assembled));
        // Sixty steps let the reverse finish before the click.
        EngineHost.Step(60);

        Drag(p0, 0);
        // A press and release in place opens the detail, turns the part green and sends the orbit
        // to CameraTargetPlace.
        Assert.That(cooler.detailTip.Visible && ColorOf(cooler) == Color.green, Is.True, "a click without moving opens the detail");
        Assert.That(orbit.NewTargetPosition == new Vector3(0, 1, 0), Is.True, "the camera tracks the part");

        // Pressing the fan closes the cooler's detail and turns the cooler gray before the fan's
        // detail opens.
        EngineHost.UnderPointer = fan.gameObject;
        Drag(p0, 0);
        Assert.That(!cooler.detailTip.Visible && ColorOf(cooler) == Color.gray && fan.detailTip.Visible, Is.True, "pressing another part closes the previous detail");
        Host.Click(fan.detailTip.GetControlInChildren<BitButton>("btClose"));
        Assert.That(fan.detailTip.Visible, Is.False);
    }

    [Test]
    public void H2_LaunchersReplaceTheCloseUp()
    {
        LauncherDetailExample first = null, second = null;
        // The prefabs are templates: clicking a launcher instantiates one, so the close-up differs
        // from spinning and carries (Clone) in its name.
        var spinning = EngineHost.Prefab(() =>
        {
            var go = Host.Make("Board close-up", null, typeof(DetailedPrefab));
            var prefab = go.GetComponent<DetailedPrefab>();
            prefab.orignRotation = new Vector3(0, 90, 0);
            prefab.scale = 2;
            prefab.isRotate = prefab.isTips = true;
            // With speed 90, the ten steps below are expected to add 90 * 0.2 = 18 degrees of yaw.
            prefab.getRotationManager().speed = 90;
            var tip = Host.Control<BitWindow>("tip", go.transform, 0, 0, 200, 100);
            prefab.getTipsManager().btClose = Host.Control<BitButton>("btClose", tip.transform, 150, 0, 50, 30);
            return go;
        });
        var plain = EngineHost.Prefab(() => Host.Make("Computer close-up", null, typeof(DetailedPrefabComputer)));
        Load("Computer", () =>
        {
            Host.Make("GUI", null, typeof(BitStage));
            // This core holds the open close-up, read through AbstractDetailCore.Current.
            Host.Make("Core", null, typeof(DetailCoreComputer));
            first = Host.Solid("Board", null, Color.gray, typeof(LauncherDetailExample)).GetComponent<LauncherDetailExample>();
            first.detailedObject = spinning.GetComponent<DetailedPrefab>();
            second = Host.Solid("Computer", null, Color.gray, typeof(LauncherDetailExample)).GetComponent<LauncherDetailExample>();
            second.detailedObject = plain.GetComponent<DetailedPrefabComputer>();
        });
        EngineHost.UnderPointer = first.gameObject;
        EngineHost.Step();
        // Hover turns the launcher yellow; clicking it returns it to gray while the close-up opens
        // at scale 2.
        Assert.That(ColorOf(first), Is.EqualTo(Color.yellow), "a launcher highlights on hover");
        Host.Click(first.gameObject);
        Assert.That(ColorOf(first), Is.EqualTo(Color.gray));
        var closeUp = (DetailedPrefab)AbstractDetailCore.Current.detailedObject;
        Assert.That(closeUp.gameObject != spinning && closeUp.transform.localScale == Vector3.one * 2, Is.True);
        // The tip window is moved under the stage, and is later checked to be destroyed along with
        // its close-up.
        var tip = closeUp.getTipsManager().btClose.ParentControl;
        Assert.That(tip.transform.parent, Is.EqualTo(BitStage.Current.transform), "the tips join the stage");
        float yaw = closeUp.transform.eulerAngles.y;
        EngineHost.Step(10);
        Assert.That(closeUp.transform.eulerAngles.y, Is.EqualTo(yaw + 90 * 0.2f).Within(0.01f), "it spins");

        // Opening the second launcher destroys the first close-up and its tip window; Unity's null
        // comparison on destroyed objects shows both are gone.
        Host.Click(second.gameObject);
        Assert.That(closeUp == null && tip == null, Is.True, "the previous close-up goes, tips too");
        Assert.That(AbstractDetailCore.Current.detailedObject.name, Is.EqualTo("Computer close-up(Clone)"));

        Host.Click(first.gameObject);
        closeUp = (DetailedPrefab)AbstractDetailCore.Current.detailedObject;
        // The close-up's own btClose destroys it.
        Host.Click(closeUp.getTipsManager().btClose);
        Assert.That(closeUp == null, Is.True, "btClose closes the close-up");
    }

    [Test]
    public void I_OrbitScrollAndPanning()
    {
        MouseEllipseOrbit orbit = null; GameObject block = null;
        Load("Orbit", () =>
        {
            orbit = OrbitCamera(new Vector3(0, 0, -10));
            orbit.transform.parent = orbit.target;
            orbit.scrollMinDistance = 2;
            orbit.orbitInertiaCoeff = orbit.scrollInertiaCoeff = 0.5f;
            orbit.isPanning = true;
            orbit.panningLayer = 1;
            block = Host.Solid("Block", null, Color.gray);
            // The block sits at z 5, in front of the camera, and panning aims at its near face.
            block.transform.position = new Vector3(0, 0, 5);
        });
        int orbitEvents = 0, normalEvents = 0;
        orbit.OrbitMode += () => orbitEvents++;
        orbit.NormalMode += () => normalEvents++;
        // Holding button 1 with Mouse X at 1 turns the yaw by 5 per step.
        EngineHost.SetMouseButton(1, true);
        EngineHost.SetAxis("Mouse X", 1);
        EngineHost.Step();
        Assert.That(orbit.transform.eulerAngles.y, Is.EqualTo(5f).Within(0.01f));
        EngineHost.SetAxis("Mouse X", 1);
        EngineHost.Step();
        EngineHost.SetMouseButton(1, false);
        EngineHost.Step(20);
        // Each held step raised OrbitMode, two in all, and the release raised NormalMode once; the
        // two steps give 10 degrees and the further 5 comes from coasting after release.
        Assert.That(orbitEvents == 2 && normalEvents == 1, Is.True);
        Assert.That(orbit.transform.eulerAngles.y, Is.EqualTo(15f).Within(0.1f), "yaw coasts after release");

        // Wheel input moves the camera in but never closer than scrollMinDistance 2; ten more
        // pulses push it to exactly that limit.
        EngineHost.SetAxis("Mouse ScrollWheel", 3);
        EngineHost.Step(20);
        float distance = Vector3.Distance(orbit.transform.position, orbit.target.position);
        Assert.That(distance, Is.LessThan(10f).And.GreaterThanOrEqualTo(2f));
        for (int i = 0; i < 10; i++) { EngineHost.SetAxis("Mouse ScrollWheel", 3); EngineHost.Step(); }
        EngineHost.Step(20);
        Assert.That(Vector3.Distance(orbit.transform.position, orbit.target.position), Is.EqualTo(2f).Within(0.01f), "zoom stops at the minimum");

        // Clicking the middle button over the block sets NewTargetPosition at z 4.5, 0.5 before
        // the block's centre at z 5, and the 200 steps then bring the target there.
        EngineHost.MousePosition = orbit.camera.WorldToScreenPoint(block.transform.position);
        EngineHost.SetMouseButton(2, true);
        EngineHost.Step();
        // The button is released before any further step, so the target is read straight after the
        // press frame.
        EngineHost.SetMouseButton(2, false);
        Assert.That(orbit.NewTargetPosition.z, Is.EqualTo(4.5f).Within(0.01f), "panning to the clicked collider's face");
        EngineHost.Step(200);
        Assert.That(Vector3.Distance(orbit.target.position, orbit.NewTargetPosition), Is.LessThan(0.01f));

        // Mouse Y -40 would overshoot, so pitch stops at 80, yMaxLimit; the following Mouse Y of 4
        // reaches 70.4 in that same step rather than first working back the overshoot.
        EngineHost.SetMouseButton(1, true);
        EngineHost.SetAxis("Mouse Y", -40);
        EngineHost.Step();
        Assert.That(orbit.transform.eulerAngles.x, Is.EqualTo(80f).Within(0.01f), "pitch stops at yMaxLimit");
        EngineHost.SetAxis("Mouse Y", 4);
        EngineHost.Step();
        Assert.That(orbit.transform.eulerAngles.x, Is.EqualTo(70.4f).Within(0.01f), "coming back from past the limit moves at once");
    }

    [Test]
    public void I_BoundListenerAndOffsetTexture()
    {
        BoundListener bound = null; OffsetTexture scroll = null; Camera camera = null;
        Load("Bounds", () =>
        {
            // Camera.main finds cameras by this tag.
            camera = Host.Make("Main Camera", null, typeof(Camera)).camera;
            camera.tag = "MainCamera";
            camera.transform.position = new Vector3(0, 0, -10);
            bound = Host.Solid("Bound", null, Color.gray, typeof(BoundListener)).GetComponent<BoundListener>();
            scroll = Host.Solid("Scroll", null, Color.gray, typeof(OffsetTexture)).GetComponent<OffsetTexture>();
        });
        // After ten steps the bound's own renderer is off, the camera has moved up to y 0.22 and
        // the scroll texture's x offset is 1.1.
        EngineHost.Step(10);
        Assert.That(bound.renderer.enabled, Is.False);
        Assert.That(camera.transform.position.y, Is.EqualTo(0.22f).Within(0.001f), "bounds on screen move the camera along moveVector");
        Assert.That(scroll.renderer.material.GetTextureOffset("_MainTex").x, Is.EqualTo(1.1f).Within(0.001f));
        // Moving the bound to x 100 puts it off screen, and ten steps bring the camera back down
        // to y 0.02.
        bound.transform.position = new Vector3(100, 0, 0);
        EngineHost.Step(10);
        Assert.That(camera.transform.position.y, Is.EqualTo(0.02f).Within(0.001f), "bounds off screen move it back");
    }
}
