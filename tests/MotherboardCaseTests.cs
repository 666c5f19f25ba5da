/*
 * Checks how motherboard and case parts react to the pointer: hover and active colours, linked
 * highlights, animations on hover or right click, and tip windows placed relative to the mouse.
 * Each test builds its parts under an orbit camera and then moves the pointer with Hovering, which
 * sets the object under the pointer and steps one frame so the parts see the change. Each test
 * also calls Orbit() before a hover to show that orbiting suppresses the reaction. State carries
 * across steps: the active part, running clips and open tips persist until another input changes
 * them.
 */
using NUnit.Framework;
using UnityEngine;
using Zenmelix.Unity.Gui;

public class MotherboardCaseTests : SceneTest
{
    /// <summary>
    /// Hover is the colour of a part under the pointer and Active the colour of the clicked part;
    /// both are compared against the renderer colour read through ColorOf.
    /// </summary>
    static readonly Color Hover = new Color32(255, 229, 0, 255), Active = new Color32(150, 200, 240, 255);

    static T Part<T>(string name, Color color) where T : Component
    {
        return Host.Solid(name, null, color, typeof(T)).GetComponent<T>();
    }

    /// <summary>
    /// A null component clears the pointer, which is how the tests make the last hovered part lose
    /// its hover.
    /// </summary>
    static void Hovering(Component c) { EngineHost.UnderPointer = c == null ? null : c.gameObject; EngineHost.Step(); }

    [Test]
    public void G1_HoverAndActiveColoursWithOneActivePart()
    {
        BoardBridge bridge = null; SimpleActiveHighlight chip = null; SimpleHoverHighlight slot = null; Renderer bus = null;
        TransHighlight trans = null; HighlightDetail detail = null; HighlightCompositeDevice composite = null; MultiHighlightBehaviour multi = null;
        Transform wire = null;
        Load("Motherboard", () =>
        {
            OrbitCamera(new Vector3(0, 0, -10));
            bridge = Part<BoardBridge>("Bridge", Color.gray);
            bridge.connectedElementsActiveColor = Color.blue;
            slot = Part<SimpleHoverHighlight>("Slot", Color.gray);
            bus = Host.Solid("Bus", null, Color.gray).renderer;
            wire = Host.Make("Wire").transform;
            wire.gameObject.SetActive(false);
            // The bridge's links are set by name: clicking it paints slot's renderer with
            // connectedElementsActiveColor, and hovering it shows the hidden wire.
            Host.Set(bridge, "connectedElements", new[] { slot.renderer });
            Host.Set(bridge, "wires", new[] { wire });
            chip = Part<SimpleActiveHighlight>("Chip", Color.gray);
            trans = Part<TransHighlight>("Trans", Color.gray);
            // Hovering trans paints both itself and bus yellow.
            trans.connectedObjects = new[] { bus };
            detail = Part<HighlightDetail>("Detail", Color.gray);
            composite = Part<HighlightCompositeDevice>("Composite", Color.gray);
            // Fan is a child of the composite, so the composite's hover colour is read on child 0.
            Host.Solid("Fan", composite.transform, Color.gray);
            multi = Part<MultiHighlightBehaviour>("Multi", Color.gray);
        });
        Hovering(bridge);
        Assert.That(wire.gameObject.active, Is.True, "hovering the bridge shows its wires");
        // Clicking the bridge makes it Active, paints the slot blue and disables the slot's own
        // hover, so hovering the slot keeps it blue.
        Host.Click(bridge.gameObject);
        Assert.That(ColorOf(bridge) == Active && ColorOf(slot) == Color.blue && !slot.IsEnabled, Is.True);
        Hovering(slot);
        Assert.That(ColorOf(slot), Is.EqualTo(Color.blue), "a connected part keeps the active colour");
        // Activating another part releases the bridge: its colour, its slot's colour and its wire
        // all go back.
        Host.Click(chip.gameObject);
        Assert.That(ColorOf(chip) == Active && ColorOf(bridge) == Color.gray && ColorOf(slot) == Color.gray, Is.True, "one active part at a time");
        Assert.That(wire.gameObject.active, Is.False);
        Hovering(slot);
        Assert.That(ColorOf(slot), Is.EqualTo(Hover));
        // Leaving restores the gray, and after Orbit a hover gives no colour at all.
        Hovering(null);
        Assert.That(ColorOf(slot), Is.EqualTo(Color.gray));
        Orbit();
        Hovering(slot);
        Assert.That(ColorOf(slot), Is.EqualTo(Color.gray), "no hover while orbiting");

        Hovering(trans);
        Assert.That(ColorOf(trans) == Color.yellow && bus.material.color == Color.yellow, Is.True);
        // Moving from trans to detail returns trans and bus to gray before detail takes Hover.
        Hovering(detail);
        Assert.That(ColorOf(trans) == Color.gray && bus.material.color == Color.gray && ColorOf(detail) == Hover, Is.True);
        Hovering(composite);
        Assert.That(composite.transform.GetChild(0).renderer.material.color, Is.EqualTo(Hover));
        // The clicked composite stays Active after the pointer moves to multi, which hovers yellow
        // rather than with Hover.
        Host.Click(composite.gameObject);
        Hovering(multi);
        Assert.That(ColorOf(composite) == Active && ColorOf(multi) == Color.yellow, Is.True, "active stays after the pointer leaves");
    }

    [Test]
    public void G2_SocketAndPowerUnitAnimateOnHoverAndTheSideOnRightClick()
    {
        BoardCPUSocket socket = null; BoxPowerUnit power = null; BoxRightSide side = null;
        Load("Case", () =>
        {
            OrbitCamera(new Vector3(0, 0, -10));
            socket = Part<BoardCPUSocket>("Socket", Color.gray);
            socket.animation = Host.Clips(socket.gameObject, Host.Clip("Socket"));
            socket.animation.clip = socket.animation["Socket"].clip;
            power = Part<BoxPowerUnit>("Power", Color.gray);
            // Power gets two wire clips that play together on hover.
            power.animation = Host.Clips(power.gameObject, Host.Clip("wire@HardDisk"), Host.Clip("wire@Motherboard"));
            side = Part<BoxRightSide>("Side", Color.gray);
            // The left side is evaluated first, so Host.Clips has added the Animation before
            // side.animation is read on the right to pick the Side clip, 5 long.
            Host.Clips(side.gameObject, Host.Clip("Side", 5)).clip = side.animation["Side"].clip;
        });
        // Hover plays Socket forward at speed 1; leaving keeps it enabled and flips the speed to
        // -1 so it runs back.
        Hovering(socket);
        Assert.That(socket.animation["Socket"].enabled && socket.animation["Socket"].speed == 1, Is.True);
        Hovering(power);
        Assert.That(socket.animation["Socket"].speed, Is.EqualTo(-1f), "leaving puts the socket back");
        Assert.That(power.animation.IsPlaying("wire@HardDisk") && power.animation.IsPlaying("wire@Motherboard"), Is.True, "both wires, on two layers");
        // Both wire clips run at half speed: forward on hover, and at -0.5 after leaving.
        Assert.That(power.animation["wire@Motherboard"].speed, Is.EqualTo(0.5f));
        Hovering(null);
        Assert.That(power.animation["wire@HardDisk"].speed, Is.EqualTo(-0.5f));
        // Fifty steps let the reversed clips finish before the orbit check.
        EngineHost.Step(50);
        Orbit();
        Hovering(socket);
        Assert.That(socket.animation.isPlaying, Is.False, "not while orbiting");
        // Releasing button 1, the button that drives the orbit in I_OrbitScrollAndPanning, and
        // stepping ends the orbit before the right clicks on the side.
        EngineHost.SetMouseButton(1, false);
        EngineHost.Step();


        // A right click opens the side at speed 0.2 and marks it Disassembled; a second one plays
        // it back at -0.2 from near the end of the 5-long clip, hence a time above 4.9.
        Host.Click(side.gameObject, 1);
        Assert.That(side.animation["Side"].speed == 0.2f && side.getState() == AbstractElement.State.Disassembled, Is.True);
        Host.Click(side.gameObject, 1);
        Assert.That(side.animation["Side"].speed == -0.2f && side.animation["Side"].time > 4.9f, Is.True);
    }

    [Test]
    public void G3_TipsShowOneAtATimeAndFollowThePointer()
    {
        DetailTip tipA = null, tipB = null; MiniTip mini = null; MiniTipDevice miniDevice = null; HintManager hint = null; TipMainDevice main = null;
        Load("Tips", () =>
        {
            OrbitCamera(new Vector3(0, 0, -10));
            var stage = Host.Make("GUI", null, typeof(BitStage)).transform;
            tipA = Part<DetailTip>("A", Color.gray);
            // Window makes every tip window start hidden, so a Visible check shows what the parts
            // did.
            tipA.detailTip = Window("tipA", stage);
            tipB = Part<DetailTip>("B", Color.gray);
            tipB.detailTip = Window("tipB", stage);
            mini = Part<MiniTip>("Mini", Color.gray);
            mini.miniTip = Window("mini", stage);
            // An offset of (5, 5) moves the mini tip off the pointer, and the expected location
            // below includes it.
            mini.offset = new Vector2(5, 5);
            miniDevice = Part<MiniTipDevice>("MiniDevice", Color.gray);
            miniDevice.miniTip = Window("miniDevice", stage);
            hint = Part<HintManager>("Hint", Color.gray);
            hint.hint = Window("hint", stage);
            var menu = Window("menu", stage);
            menu.Visible = true;
            // The two buttons sit inside the menu that TipMainDevice is added to, so it finds them
            // as children of its BitWindow.
            Host.Control<BitButton>("btDetail", menu.transform, 0, 0, 50, 30);
            Host.Control<BitButton>("btTest", menu.transform, 60, 0, 50, 30);
            main = menu.gameObject.AddComponent<TipMainDevice>();
            main.buttonsMiniTip.miniTipButton = Window("buttonTip", stage);
            main.buttonsMiniTip.educationButtonTip = "Study the device";
            main.buttonsMiniTip.testButtonTip = "Take the quiz";
        });
        // Clicking B after A hides A's detail tip, so only one is open at a time.
        Host.Click(tipA.gameObject);
        Host.Click(tipB.gameObject);
        Assert.That(!tipA.detailTip.Visible && tipB.detailTip.Visible, Is.True, "one detail tip at a time");

        EngineHost.MousePosition = new Vector3(400, 300, 0);
        Hovering(mini);
        Assert.That(mini.miniTip.Visible, Is.True);
        // With the pointer at (400, 300) and the 100 by 40 window from Window, X is 400 - 50 + 5 =
        // 355 and Y is 768 - 300 - 40 - 5 = 423; both include the 5 offset.
        Assert.That(mini.miniTip.Location.X == 400 - 50 + 5 && mini.miniTip.Location.Y == 768 - 300 - 40 - 5, Is.True);
        Hovering(miniDevice);
        // Hovering the device mini tip hides the plain one.
        Assert.That(!mini.miniTip.Visible && miniDevice.miniTip.Visible, Is.True);
        Hovering(hint);
        // The hint has no offset and is centred on the pointer: X is 400 - 50 = 350, and Y
        // subtracts 20, half the 40 height.
        Assert.That(hint.hint.Visible && hint.hint.Location.X == 350 && hint.hint.Location.Y == 768 - 300 - 20, Is.True, "the hint is centred on the pointer");
        Hovering(null);
        Orbit();
        Hovering(mini);
        Assert.That(mini.miniTip.Visible, Is.False, "hidden while orbiting");

        bool detail = false;
        main.DetailStart += () => detail = true;
        var btDetail = main.GetComponent<BitWindow>().GetControlInChildren<BitButton>("btDetail");
        // Pointing at a button and stepping shows buttonTip with that button's text; pointing at
        // btTest swaps the text.
        Host.PointAt(btDetail);
        EngineHost.Step();
        Assert.That(main.buttonsMiniTip.miniTipButton.Visible && main.buttonsMiniTip.miniTipButton.Text == "Study the device", Is.True);
        Host.Click(btDetail);
        Assert.That(detail, Is.True, "Detail raises DetailStart");
        Host.PointAt(main.GetComponent<BitWindow>().GetControlInChildren<BitButton>("btTest"));
        EngineHost.Step();
        Assert.That(main.buttonsMiniTip.miniTipButton.Text, Is.EqualTo("Take the quiz"));
    }

    /// <summary>
    /// Puts a hidden window on the stage with 600, 600, 100, 40; the tip placement checks treat 100
    /// by 40 as its size.
    /// </summary>
    static BitWindow Window(string name, Transform stage)
    {
        var window = Host.Control<BitWindow>(name, stage, 600, 600, 100, 40);
        window.Visible = false;
        return window;
    }
}
