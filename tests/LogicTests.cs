/*
 * Drives the logic-circuit components through scenes built in code. Each test builds wires,
 * switches, gates, adders and truth-table parts inside Scene, flips inputs with turnOn and
 * turnOff, then asserts the on/off states, materials and colours that result. Element is the
 * shared factory: it makes a solid with the wanted component, sets its starting state and scene
 * type, and gives every Wire the Tok and Plain materials. Most assertions follow an input change
 * with no frame stepped, so the spread through ConnectedElement, gate inputs and adders is
 * expected to finish within that call. EngineHost.Step is used only where texture motion or
 * start-up needs frames.
 */
using ElectronicElementSpace;
using NUnit.Framework;
using Transistor;
using UnityEngine;

public class LogicTests : SceneTest
{
    /// <summary>
    /// Tok is named "tok" so that D1 can tell a live wire by its material name; Plain is the
    /// material for an idle wire.
    /// </summary>
    static readonly Material Tok = new Material("tok"), Plain = new Material("plain");

    /// <summary>
    /// Builds a white solid carrying T and sets its state before returning it, so a test can start
    /// any element on or off. sceneType defaults to Usual, and D1 passes Tumbler to compare the two
    /// behaviours. Only a Wire gets the two materials.
    /// </summary>
    static T Element<T>(string name, bool on = false, SceneType sceneType = SceneType.Usual) where T : ElectronicElement
    {
        var e = Host.Solid(name, null, Color.white, typeof(T)).GetComponent<T>();
        e.State = on ? ElectronicElementState.Activated : ElectronicElementState.Deactivated;
        e.sceneType = sceneType;
        if (e is Wire w) { w.tokMaterial = Tok; w.defaultMaterial = Plain; }
        return e;
    }
    static Wire W(string name, bool on = false) { return Element<Wire>(name, on); }
    /// <summary>
    /// Only Activated counts as on; any other state reads as off.
    /// </summary>
    static bool On(ElectronicElement e) { return e.State == ElectronicElementState.Activated; }

    /// <summary>
    /// Every test builds into the level named Logic, and the build callback supplies all of its
    /// objects.
    /// </summary>
    static void Scene(System.Action build) { Load("Logic", build); }

    [Test]
    public void D1_ClickingAHandlerTogglesTheChainAndItsLooks()
    {
        Switch sw = null; Wire body = null, line = null; Led led = null; Tumbler tumbler = null;
        Mesh meshOn = new Mesh(), meshOff = new Mesh();
        Scene(() =>
        {
            led = Element<Led>("Led");
            Host.Make("light", led.transform, typeof(Light));
            line = W("Line");
            line.ConnectedElement = led;
            sw = Element<Switch>("Switch");
            // sw.body and the local body are the same Wire, so the later forward check reads the
            // object the switch turns.
            sw.body = body = W("Body");
            sw.Base = W("Base");
            sw.ConnectedElement = line;
            // PlaceOn is the direction the body must face once on: (1, 1, 0), which normalizes to
            // about (0.707, 0.707, 0) in the check below.
            sw.PlaceOn = new Vector3(1, 1, 0);
            // The handler is a separate object with a collider that points at the switch, and
            // clicking it is what starts the chain.
            Host.Make("Handler", null, typeof(BoxCollider), typeof(ElectronicElementHandler)).GetComponent<ElectronicElementHandler>().electronicElement = sw;
            tumbler = Element<Tumbler>("Tumbler", false, SceneType.Tumbler);
            tumbler.body = tumbler.gameObject.AddComponent<MeshFilter>();
            tumbler.meshOn = meshOn;
            tumbler.meshOff = meshOff;
        });
        // The scene holds one handler, so index 0 is that one; the pattern match gives null only
        // if the lookup returns another type.
        Host.Click(GameObject.FindSceneObjectsOfType(typeof(ElectronicElementHandler))[0] is ElectronicElementHandler h ? h.gameObject : null);
        // One click must reach Switch, Line and Led in turn, and the light made as the Led's first
        // child must be enabled.
        Assert.That(On(sw) && On(line) && On(led) && led.transform.GetChild(0).light.enabled, Is.True);
        Assert.That(line.renderer.material.name, Is.EqualTo("tok"));
        Assert.That(body.transform.forward == new Vector3(1, 1, 0).normalized, Is.True, "the body turns to the on place");
        // The offset is read before stepping because three frames later its x must have grown;
        // that motion is how current is shown on a live wire.
        var offset = line.renderer.material.GetTextureOffset("_MainTex");
        EngineHost.Step(3);
        Assert.That(line.renderer.material.GetTextureOffset("_MainTex").x, Is.GreaterThan(offset.x), "current flows");
        // Host.Press(0) must turn the switch, the LED and its light back off.
        Host.Press(0);
        Assert.That(On(sw) || On(led) || led.transform.GetChild(0).light.enabled, Is.False);
        // With SceneType.Tumbler, turnOn swaps the body's mesh to meshOn.
        tumbler.turnOn();
        Assert.That(tumbler.body.mesh, Is.SameAs(meshOn));
    }

    [Test]
    public void D1_UsualRepeatsEventsWhileTumblerStopsALoop()
    {
        Wire usual = null; Tumbler a = null, b = null;
        Scene(() =>
        {
            usual = W("Usual");
            a = Element<Tumbler>("A", false, SceneType.Tumbler);
            b = Element<Tumbler>("B", false, SceneType.Tumbler);
            // A and B point at each other both ways, so turning A on reaches B, which can call
            // back into A.
            a.ConnectedElement = b;
            b.previousElement = a;
            a.body = a.gameObject.AddComponent<MeshFilter>();
            b.body = b.gameObject.AddComponent<MeshFilter>();
        });
        int events = 0;
        // A Usual element raises Activation on each turnOn, even when it is already on, so the
        // count reaches 2.
        usual.Activation += () => events++;
        usual.turnOn();
        usual.turnOn();
        Assert.That(events, Is.EqualTo(2), "Usual raises on every call");
        int tumblerEvents = 0;
        a.Activation += () => tumblerEvents++;
        a.turnOn();
        a.turnOn();
        // A second turnOn on a Tumbler that is already on raises nothing, and that keeps the call
        // from A to B and back to A from feeding itself.
        Assert.That(On(a) && On(b) && tumblerEvents == 1, Is.True, "Tumbler ignores a call that changes nothing, ending the loop back");
    }

    [Test]
    public void D2_GatesNodeAndTransistor()
    {
        Wire a = null, b = null, c = null, and = null, nand = null, xor = null, nodeOut = null, collector = null;
        Light light = null;
        Scene(() =>
        {
            a = W("a"); b = W("b"); c = W("c");
            // and is a plain AND of a and b, nand is the same gate with invert set, and xor is a
            // three-input XOR of a, b and c.
            Gate<VentilAND>(and = W("and"), false, a, b);
            Gate<VentilAND>(nand = W("nand"), true, a, b);
            Gate<VentilXOR>(xor = W("xor"), false, a, b, c);
            var node = Host.Solid("Node", null, Color.white, typeof(Node)).GetComponent<Node>();
            node.inputs = new[] { a, b };
            node.outputs = new[] { nodeOut = W("nodeOut") };
            node.tokMaterial = Tok; node.defaultMaterial = Plain;
            // The transistor takes a as Base and b as emitter; the collector and the light turn on
            // only when both are on, whichever comes first.
            var transistor = Host.Make("Transistor", null, typeof(TransistorAnd)).GetComponent<TransistorAnd>();
            transistor.Base = a; transistor.emitter = b; transistor.collector = collector = W("collector");
            transistor._light = light = Host.Make("light", null, typeof(Light)).light;
            // The light starts off so that the first assertion can show it stays off.
            light.enabled = false;
        });
        // With only a on: AND is false, NAND true, XOR true with one of its three inputs on, and
        // the node passes a on to nodeOut.
        a.turnOn();
        Assert.That(!On(and) && On(nand) && On(xor) && On(nodeOut), Is.True);
        Assert.That(On(collector) || light.enabled, Is.False, "the base alone leaves the transistor shut");
        b.turnOn();
        Assert.That(On(and) && !On(nand), Is.True);
        Assert.That(On(collector) && light.enabled, Is.True, "base then emitter light it");
        // Turning a off leaves b, the emitter, on alone; turning a back on then checks the
        // emitter-first order.
        a.turnOff();
        Assert.That(On(collector) || light.enabled, Is.False, "the emitter alone leaves it shut");
        a.turnOn();
        Assert.That(On(collector) && light.enabled, Is.True, "emitter then base light it");
        // With a, b and c all on, XOR is expected to be off.
        c.turnOn();
        Assert.That(On(xor), Is.False, "XOR as written: three equal inputs give false");
        // With both inputs off, the node output and the collector fall back off.
        a.turnOff(); b.turnOff();
        Assert.That(On(nodeOut) || On(collector), Is.False);
    }

    /// <summary>
    /// Builds a gate named after its type, gives it the input wires and the output, and sets the
    /// member named invert by name through Host.Set.
    /// </summary>
    static void Gate<T>(Wire output, bool invert, params Wire[] inputs) where T : Ventil
    {
        var gate = Host.Make(typeof(T).Name, null, typeof(T)).GetComponent<T>();
        gate.inputWires = inputs;
        gate.outputWire = output;
        Host.Set(gate, "invert", invert);
    }

    [Test]
    public void D3_AddersAndBits()
    {
        Wire a = null, b = null, carryIn = null, halfSum = null, halfCarry = null, sum = null, carry = null;
        BitNumber bit = null; CarryBitNumber carryBit = null;
        Scene(() =>
        {
            a = W("a"); b = W("b"); carryIn = W("cin");
            var half = Host.Make("Half", null, typeof(HalfAdder)).GetComponent<HalfAdder>();
            // The half adder sums only a and b; the full adder adds carryIn as a third input.
            half.input1 = a; half.input2 = b; half.sumBit = halfSum = W("hs"); half.outputCarryBit = halfCarry = W("hc");
            var full = Host.Make("Full", null, typeof(FullAdder)).GetComponent<FullAdder>();
            full.input1 = a; full.input2 = b; full.inputCarryBit = carryIn; full.sumBit = sum = W("s"); full.outputCarryBit = carry = W("c");
            // bit shows the full adder's sum with the one or zero material, and carryBit shows the
            // carry by turning its renderer on.
            bit = Host.Solid("Bit", null, Color.white, typeof(BitNumber)).GetComponent<BitNumber>();
            bit.Element = sum;
            Host.Set(bit, "one", new Material("one"));
            Host.Set(bit, "zero", new Material("zero"));
            carryBit = Host.Solid("Carry", null, Color.white, typeof(CarryBitNumber)).GetComponent<CarryBitNumber>();
            carryBit.Element = carry;
        });
        EngineHost.Step();
        // With a alone, the half sum is 1 with no carry, bit reads One with the one material, and
        // the carry display stays hidden.
        a.turnOn();
        Assert.That(On(halfSum) && !On(halfCarry) && bit.signalValue == SignalValue.One && !carryBit.renderer.enabled, Is.True);
        Assert.That(bit.renderer.material.name, Is.EqualTo("one"));
        // 1 + 1 gives half sum 0 with carry 1; the full adder, with carryIn still off, also gives
        // sum 0 and carry 1, which shows the carry display.
        b.turnOn();
        Assert.That(!On(halfSum) && On(halfCarry) && !On(sum) && On(carry) && carryBit.renderer.enabled, Is.True);
        carryIn.turnOn();
        Assert.That(On(sum) && On(carry), Is.True, "1 + 1 + 1 gives sum 1 and carry 1");
    }

    [Test]
    public void D4_TruthTableRowsLightWhenTheInputsMatch()
    {
        InputTT in1 = null, in2 = null; OutputTT row = null; Wire a = null, b = null;
        Scene(() =>
        {
            // in1 expects One and in2 expects Zero, so the row matches when a is on and b is off.
            in1 = Input("in1", a = W("a"), SignalValue.One);
            in2 = Input("in2", b = W("b"), SignalValue.Zero);
            row = Host.Solid("row", null, Color.white, typeof(OutputTT)).GetComponent<OutputTT>();
            Host.Set(row, "input1", in1); Host.Set(row, "input2", in2);
            Host.Set(row, "expectedSignalValue1", SignalValue.One); Host.Set(row, "expectedSignalValue2", SignalValue.Zero);
        });
        // Orange marks a matching input or row; white marks a mismatch.
        Color orange = new Color32(235, 134, 0, 255);
        // Turning a on makes in1 match, and b, still off, already matches Zero, so the row turns
        // orange as well.
        a.turnOn();
        Assert.That(ColorOf(in1) == orange && ColorOf(row) == orange, Is.True);
        // Turning b on breaks in2's match, and the row goes white with it.
        b.turnOn();
        Assert.That(ColorOf(in2) == Color.white && ColorOf(row) == Color.white, Is.True);
    }

    /// <summary>
    /// Sets element and expectedSignalValue by name through Host.Set, the same way the row's fields
    /// are set.
    /// </summary>
    static InputTT Input(string name, Wire element, SignalValue expected)
    {
        var input = Host.Solid(name, null, Color.white, typeof(InputTT)).GetComponent<InputTT>();
        Host.Set(input, "element", element);
        Host.Set(input, "expectedSignalValue", expected);
        return input;
    }

    [Test]
    public void StageIntervalIsHalfOpen()
    {
        // Interval {2, 5} takes 2 and 4.99 but not 5 or 1.99: min is inclusive and max exclusive.
        var stage = new StageManager { interval = new Interval { min = 2, max = 5 } };
        Assert.That(stage.embraceTime(2) && stage.embraceTime(4.99f) && !stage.embraceTime(5) && !stage.embraceTime(1.99f), Is.True);
    }
}
