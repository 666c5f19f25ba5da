/*
 * Builds a small hard-disk scene from placeholder solids, animation clips and GUI controls, wires
 * the game's hard-disk scripts to one another, then drives them with clicks and frame steps and
 * checks animation states, visibility and positions. LoadHardDisk fills every field below, so each
 * test calls it first. It makes two prefabs, the disk-layer detail and the magnet-record demo with
 * its record cell, before it loads the scene that refers to them. Host.Click's second argument is
 * the mouse button, and the tests that name right clicks pass 1.
 */
using System.Linq;
using NUnit.Framework;
using UnityEngine;

public class HardDiskTests : SceneTest
{
    HardEngine engine;
    HardHeads heads;
    HardCover cover;
    HardChassis chassis;
    HardBoardController board;
    HardMagnet magnet;
    HardMagnetBase magnetBase;
    LiftDisksController lift;
    MovingDisks moving;
    ButtomDisk disk;
    WorkLayerDetail workLayer;
    Twirl spindle;
    HardColihead colihead;
    HardCameraPositionManager cameraPlace;
    MouseEllipseOrbit orbit;
    BitButton record, recordBit;
    BitWindow recordWindow, headWindow;

    static Animation Clip(Component c) { return Host.Clips(c.gameObject, Host.Clip(c.name + "@Take", 2)); }
    static T Part<T>(string name) where T : Component
    {
        var part = Host.Solid(name, null, Color.gray, typeof(T)).GetComponent<T>();
        Clip(part).clip = part.animation["" + name + "@Take"].clip;
        return part;
    }

    void LoadHardDisk()
    {
        // The layer detail holds one element whose hint window starts hidden and whose "Domains"
        // renderer starts off. C4 expects a hover to show both, and the hint's 100 by 40 size
        // decides where C4 expects it to appear.
        var layerPrefab = EngineHost.Prefab(() =>
        {
            var layer = Host.Make("DiskLayerDetail", null, typeof(DiskLayerDetail));
            var element = Host.Solid("Layer", layer.transform, Color.gray, typeof(DiskLayerElement)).GetComponent<DiskLayerElement>();
            element.hint = Host.Control<BitWindow>("hint", element.transform, 0, 0, 100, 40);
            element.hint.englishText = "Magnetic layer";
            element.hint.Visible = false;
            var hidden = Host.Solid("Domains", element.transform, Color.gray).renderer;
            hidden.enabled = false;
            element.unvisibleElements = new[] { hidden };
            return layer;
        });
        // The record cell is a 0.1 box with speed 100 and a "Charge" clip. The record has trigger
        // places at x 0.3 (creation) and x 0.6 (charge), and a destroy point at x 1, which C6 uses
        // as the line past which no cell may remain.
        var recordPrefab = EngineHost.Prefab(() =>
        {
            var cell = Host.Solid("RecordCell", null, Color.white, typeof(Rigidbody), typeof(RecordCell));
            cell.GetComponent<BoxCollider>().size = Vector3.one * 0.1f;
            cell.GetComponent<RecordCell>().speed = 100;
            Host.Clips(cell, Host.Clip("Charge")).clip = cell.animation["Charge"].clip;
            var go = Host.Make("MagnetRecord", null, typeof(MagnetRecord));
            Host.Clips(go, Host.Clip("Record")).clip = go.animation["Record"].clip;
            var magnetRecord = go.GetComponent<MagnetRecord>();
            magnetRecord.recordCellPrefab = cell.GetComponent<RecordCell>();
            magnetRecord.creationPlace = Place("RecordCreationPlace", go, 0.3f);
            magnetRecord.chargePlace = Place("RecordChargePlace", go, 0.6f);
            Host.Set(magnetRecord, "destroyCellPosition", new Vector3(1, 0, 0));
            Host.Set(magnetRecord, "cameraPosition", new Vector3(0, 1, -2));
            return go;
        });
        Load("HardDisk", () =>
        {
            var camera = Host.Make("Main Camera", null, typeof(Camera));
            // The MainCamera tag lets Camera.main, which C6 reads, find this camera.
            camera.tag = "MainCamera";
            camera.transform.position = new Vector3(0, 0, -10);
            orbit = camera.AddComponent<MouseEllipseOrbit>();
            orbit.target = Host.Make("target").transform;
            var stage = Host.Make("GUI", null, typeof(BitStage), typeof(BitLanguage)).transform;
            spindle = Host.Make("Spindle", null, typeof(Twirl)).GetComponent<Twirl>();
            // The spindle starts disabled so C1 can tell that an engine click switches it on.
            spindle.enabled = false;
            disk = Host.Solid("ButtomDisk", null, Color.gray, typeof(ButtomDisk)).GetComponent<ButtomDisk>();
            lift = Host.Make("Lift", null, typeof(LiftDisksController)).GetComponent<LiftDisksController>();
            Clip(lift).clip = lift.animation["Lift@Take"].clip;
            moving = Part<MovingDisks>("MovingDisks");
            moving.collider.enabled = false;
            workLayer = Host.Solid("WorkLayer", null, Color.gray, typeof(WorkLayerDetail)).GetComponent<WorkLayerDetail>();
            // C4 expects the detail made by a work-layer click at this x 2 position.
            workLayer.transform.position = new Vector3(2, 0, 0);
            workLayer.liftDisksController = lift;
            lift.prefabDiskLayer = layerPrefab.GetComponent<DiskLayerDetail>();
            lift.worklayerDetail = workLayer.transform;
            // The lift and the moving disks share one array holding the single bottom disk.
            lift.disks = moving.disks = new[] { disk };
            moving.liftDisks = lift;
            // Engine wires moving, lift and spindle into each engine, so those three must already
            // exist at this point. HardHeads is built the same way as a HardEngine.
            engine = Engine<HardEngine>("Engine");
            chassis = Part<HardChassis>("Chassis");
            heads = Engine<HardHeads>("Heads");
            heads.chassis = chassis;
            heads.magnetRecordPrefab = recordPrefab.GetComponent<MagnetRecord>();
            // The record button sits inside the head window, and the record window starts hidden.
            // C6 expects the record click to swap which of the two windows is visible.
            headWindow = Host.Control<BitWindow>("HeadWindow", stage, 0, 0, 200, 100);
            record = Host.Control<BitButton>("btRecord", headWindow.transform, 10, 10, 100, 30);
            recordWindow = Host.Control<BitWindow>("RecordWindow", stage, 300, 0, 200, 100);
            recordWindow.Visible = false;
            recordBit = Host.Control<BitButton>("btRecordBit", recordWindow.transform, 10, 10, 100, 30);
            heads.recordButton = record;
            heads.recordBitButton = recordBit;
            heads.recordWindow = recordWindow;
            heads.headWindow = headWindow;
            cover = Part<HardCover>("Cover");
            board = Part<HardBoardController>("Board");
            magnet = Part<HardMagnet>("Magnet");
            magnetBase = Host.Solid("MagnetBase", null, Color.gray, typeof(HardMagnetBase)).GetComponent<HardMagnetBase>();
            magnetBase.magnet = magnet;
            colihead = Host.Solid("Colihead", null, Color.gray, typeof(HardColihead)).GetComponent<HardColihead>();
            colihead.heads = Host.Make("HeadsArm").transform;
            // The heads arm starts at yaw 12, the point C5 measures its turn from.
            colihead.heads.localEulerAngles = new Vector3(0, 12, 0);
            // With Min 0 and Max 100 by default, a pointer at the middle of this 200-wide slider
            // gives the 50 that C5 expects.
            colihead.slider = Host.Control<BitHorizontalSlider>("slider", stage, 0, 700, 200, 20);
            cameraPlace = Host.Solid("CameraPlace", null, Color.gray, typeof(HardCameraPositionManager)).GetComponent<HardCameraPositionManager>();
            // C5 expects the orbit target at (5,1,0), which is this offset from the place at
            // (5,0,0).
            Host.Set(cameraPlace, "targetPosition", new Vector3(0, 1, 0));
            cameraPlace.transform.position = new Vector3(5, 0, 0);
        });
    }

    /// <summary>
    /// Makes a small trigger box, parented to the record at the given local x along the record's x
    /// axis.
    /// </summary>
    static Transform Place(string name, GameObject record, float x)
    {
        var place = Host.Make(name, record.transform, typeof(BoxCollider));
        place.GetComponent<BoxCollider>().isTrigger = true;
        place.GetComponent<BoxCollider>().size = Vector3.one * 0.05f;
        place.transform.localPosition = new Vector3(x, 0, 0);
        return place.transform;
    }

    /// <summary>
    /// Besides the solid, each engine gets an inactive "Arrows" object with an inactive child and
    /// an "Arrows" clip. Arrows() is true only once a click has activated both.
    /// </summary>
    T Engine<T>(string name) where T : HardEngine
    {
        var e = Host.Solid(name, null, Color.gray, typeof(T)).GetComponent<T>();
        var arrow = Host.Make(name + "Arrows");
        Host.Make("arrow", arrow.transform).SetActive(false);
        Host.Clips(arrow, Host.Clip("Arrows")).clip = arrow.animation["Arrows"].clip;
        arrow.SetActive(false);
        e.arrow = arrow.transform;
        e.movingDisks = moving;
        e.liftDisks = lift;
        e.spindle = spindle;
        return e;
    }

    /// <summary>
    /// Looks up the state named after the default clip. It works only for parts whose clip Part,
    /// Clip or Engine has set.
    /// </summary>
    static AnimationState State(Component part) { return part.animation[part.animation.clip.name]; }
    /// <summary>
    /// GetComponentsInChildren with true includes the arrow root and its inactive children, so this
    /// is false if any one of them is still inactive.
    /// </summary>
    static bool Arrows(HardEngine e) { return e.arrow.GetComponentsInChildren<Transform>(true).All(t => t.gameObject.active); }

    [Test]
    public void C1_EngineClickShowsTheArrowsAndSpinsUntilADiskClick()
    {
        LoadHardDisk();
        // Starting disassembled lets the test see the engine click reverse the moving disks (speed
        // -1) back to assembled before the spin.
        moving.setState(AbstractElement.State.Disassembled);
        Host.Click(engine.gameObject);
        Assert.That(Arrows(engine) && engine.arrow.animation.IsPlaying("Arrows") && spindle.enabled, Is.True);
        Assert.That(moving.getState() == AbstractElement.State.Assembled && State(moving).speed == -1 && State(moving).enabled, Is.True, "the disks are assembled first");
        var turned = spindle.transform.rotation;
        // Five frames of the enabled Twirl must change the spindle's rotation.
        EngineHost.Step(5);
        Assert.That(spindle.transform.rotation.x, Is.Not.EqualTo(turned.x));
        // Button 1 on the bottom disk turns both the arrows and the spindle off.
        Host.Click(disk.gameObject, 1);
        Assert.That(Arrows(engine) || spindle.enabled, Is.False, "a disk click resets");
    }

    [Test]
    public void C2_RightClicksTakeEachPartApartAndPutItBack()
    {
        LoadHardDisk();
        foreach (var part in new AbstractElement[] { cover, chassis, board, magnet })
        {
            Host.Click(part.gameObject, 1);
            // A first right click plays the part's clip forward from its start.
            Assert.That(State(part).enabled && State(part).speed == 1 && State(part).time < 0.1f, Is.True, part.name + " comes apart");
            // The 150 frames let the forward clip run. The second right click then plays it
            // backwards from near its end, so its time is above 1.9.
            EngineHost.Step(150);
            Host.Click(part.gameObject, 1);
            Assert.That(State(part).enabled && State(part).speed == -1 && State(part).time > 1.9f, Is.True, part.name + " comes back");
        }
        // After the loop the magnet is back together, so a click on its base must take the magnet
        // apart.
        Host.Click(magnetBase.gameObject, 1);
        Assert.That(magnet.getState(), Is.EqualTo(AbstractElement.State.Disassembled), "the base forwards to the magnet");
    }

    [Test]
    public void C3_BottomDiskTogglesTheLiftAndTheMovingDisks()
    {
        LoadHardDisk();
        // Left clicks toggle the lift, speed 1 to open and -1 to close. Right clicks toggle the
        // moving disks.
        Host.Click(disk.gameObject);
        Assert.That(lift.getState() == AbstractElement.State.Disassembled && State(lift).speed == 1, Is.True);
        Host.Click(disk.gameObject);
        Assert.That(lift.getState() == AbstractElement.State.Assembled && State(lift).speed == -1, Is.True);
        Host.Click(disk.gameObject, 1);
        Assert.That(moving.getState() == AbstractElement.State.Disassembled && State(moving).speed == 1, Is.True);
        Host.Click(disk.gameObject, 1);
        Assert.That(moving.getState(), Is.EqualTo(AbstractElement.State.Assembled));
    }

    [Test]
    public void C4_WorkLayerDetailShowsItsHintsUntilTheLiftResets()
    {
        LoadHardDisk();
        Host.Click(workLayer.gameObject);
        var detail = Object.FindSceneObjectsOfType(typeof(DiskLayerDetail));
        // The detail appears at the work layer's position, and the work layer's renderer is hidden
        // in its place.
        Assert.That(detail.Length == 1 && ((DiskLayerDetail)detail[0]).transform.position == workLayer.transform.position, Is.True);
        Assert.That(workLayer.renderer.enabled, Is.False);
        var element = (DiskLayerElement)Object.FindSceneObjectsOfType(typeof(DiskLayerElement))[0];
        // BitStage.Current is the GUI stage, set in its Awake, and the hint is moved under it. Its
        // Text equals englishText, which shows that English was applied.
        Assert.That(element.hint.transform.parent, Is.EqualTo(BitStage.Current.transform));
        Assert.That(element.hint.Text, Is.EqualTo("Magnetic layer"));

        // A direct second call while a detail exists must not make another one.
        lift.createWorkLayerDetail();
        Assert.That(Object.FindSceneObjectsOfType(typeof(DiskLayerDetail)).Length, Is.EqualTo(1), "no second detail while one is open");

        EngineHost.MousePosition = new Vector3(500, 300, 0);
        EngineHost.UnderPointer = element.gameObject;
        EngineHost.Step();
        Assert.That(element.hint.Visible && element.unvisibleElements[0].enabled, Is.True);
        // Worked position: a pointer at (500,300) on a 768-high screen gives x = 500 - 100/2 = 450
        // and y = 768 - 300 - 40 = 428. This centers the 100-wide hint on the pointer and puts its
        // bottom edge at the pointer in y-down coordinates.
        Assert.That(element.hint.Location.X == 450 && element.hint.Location.Y == 768 - 300 - 40, Is.True);

        Assert.That(ColorOf(element), Is.EqualTo(element.hoverColor));

        Host.Click(disk.gameObject);
        // A left click on the bottom disk resets the lift and destroys the detail and its hint.
        // The == null check holds for a destroyed Unity object.
        Assert.That(Object.FindSceneObjectsOfType(typeof(DiskLayerDetail)).Length == 0 && element.hint == null, Is.True);
    }

    [Test]
    public void C5_SliderTurnsTheHeadsAndAClickRetargetsTheCamera()
    {
        LoadHardDisk();
        Host.Click(colihead.slider);
        Assert.That(colihead.slider.Value, Is.EqualTo(50f));
        // The yaw moves from 12 toward -33 by the slider's fraction: 12 + 0.5 × (-45) = -10.5,
        // which reads back as 349.5.
        Assert.That(colihead.heads.localEulerAngles.y, Is.EqualTo(349.5f).Within(0.01f), "half way from the start yaw 12 to -33");
        Host.Click(cameraPlace.gameObject);
        Assert.That(orbit.NewTargetPosition == new Vector3(5, 1, 0), Is.True);
    }

    [Test]
    public void C6_RecordingDemoChainsCellsAndCloses()
    {
        LoadHardDisk();
        // A right click and then a left click on the heads, with no demo running, must leave the
        // orbit camera enabled.
        Host.Click(heads.gameObject, 1);
        Host.Click(heads.gameObject);
        Assert.That(orbit.enabled, Is.True, "Close when no demo runs does nothing");
        // Starting disassembled lets the test see the record click reassemble the chassis.
        chassis.setState(AbstractElement.State.Disassembled);
        Host.Click(record);
        // The record click spawns one MagnetRecord from the prefab, disables orbiting and swaps
        // the head window for the record window.
        var magnetRecord = (MagnetRecord)Object.FindSceneObjectsOfType(typeof(MagnetRecord))[0];
        Assert.That(orbit.enabled || headWindow.Visible, Is.False);
        Assert.That(recordWindow.Visible && chassis.getState() == AbstractElement.State.Assembled, Is.True);
        var cameraStart = Camera.main.transform.position;
        EngineHost.Step(1);

        EngineHost.Step(39);
        // After 40 frames the camera is nearer the record's camera position than it was at the
        // start, more than one cell exists, and a cell has reached the charge place.
        Assert.That(Vector3.Distance(Camera.main.transform.position, magnetRecord.CameraPosition), Is.LessThan(Vector3.Distance(cameraStart, magnetRecord.CameraPosition)));
        Assert.That(magnetRecord.GetComponentsInChildren<RecordCell>().Length, Is.GreaterThan(1), "cells chain");
        Assert.That(magnetRecord.AnimRecordCell != null, Is.True, "a cell reached the charge place");
        // After 60 more frames, every remaining cell lies before the destroy point at x 1.
        EngineHost.Step(60);
        Assert.That(magnetRecord.GetComponentsInChildren<RecordCell>().All(c => c.transform.position.x < 1), Is.True, "cells die at the destroy point");
        // The record-bit button plays the charged cell's animation and the record's own animation.
        Host.Click(recordBit);
        Assert.That(magnetRecord.AnimRecordCell.animation.isPlaying && magnetRecord.animation.isPlaying, Is.True);
        // A left click on the bottom disk closes the demo: the record is destroyed, orbiting
        // resumes and the record window hides.
        Host.Click(disk.gameObject);
        Assert.That(magnetRecord == null && orbit.enabled && !recordWindow.Visible, Is.True, "Close undoes it");
    }
}
