/*
 * Exercises the main assembly scene that MainScene.Build creates. Each test seeds device points
 * with Balls, loads the scene, then clicks devices, the Plug and Study buttons and slots, and
 * checks the information window, the highlight colours, the work mode and the install animations.
 * The using static import brings Cpu, Memory, Window, InformWindow, Caption, Build, Balls and the
 * slots in by bare name. Balls is called before the load, so the scene starts with those points.
 * A6 works on Repository, Estimation, SelfControlManager and the mode controllers without loading
 * a scene.
 */
using NUnit.Framework;
using UnityEngine;
using static MainScene;

public class MainSceneTests : SceneTest
{
    void LoadMain() { Load(MainScene.Name, Build); }
    /// <summary>
    /// Looks up a BitLabel by name among the information window's children.
    /// </summary>
    static BitLabel Label(string name) { return Window.GetControlInChildren<BitLabel>(name); }

    [Test]
    public void A1_SelectingADeviceShowsItsInformation()
    {
        // The window texts checked below are the Russian strings, so the language is set before
        // the scene loads.
        LanguageGlobal.currentLanguage = Language.Russian;
        // CPU at 80 points and Memory at 60 lead to the green and yellow progress styles; Monitor
        // gets no points and shows red with an almost empty bar.
        Balls(DeviceType.CPU, 80);
        Balls(DeviceType.Memory, 60);
        LoadMain();
        Host.Click(Cpu.gameObject);
        Assert.That(Window.Visible, Is.True);
        Assert.That(Label("Caption").Text, Is.EqualTo("CPU"));
        Assert.That(Label("Percent").Text, Is.EqualTo("Баллы 80%"));
        Assert.That(Label("Minimum").Size.Width, Is.EqualTo(100f));
        Assert.That(Label("Progress").Size.Width, Is.EqualTo(160f));
        Assert.That(Label("Progress").StyleName, Is.EqualTo("ProgressGreen"));
        Assert.That(Label("Inform").Text, Is.EqualTo("Устройство можно установить"));
        // The selected device turns green, and the next selection turns it back to gray.
        Assert.That(ColorOf(Cpu), Is.EqualTo(Color.green), "active colour");

        Host.Click(Memory.gameObject);
        Assert.That(Label("Progress").StyleName, Is.EqualTo("ProgressYellow"));
        Assert.That(ColorOf(Cpu), Is.EqualTo(Color.gray), "the previous device loses its active colour");

        Host.Click(Monitor.gameObject);
        Assert.That(Label("Progress").StyleName, Is.EqualTo("ProgressRed"));
        // A device with no points gets a bar width of 0.0001 rather than zero.
        Assert.That(Label("Progress").Size.Width, Is.EqualTo(0.0001f));
        Assert.That(Label("Inform").Text, Is.EqualTo("Недостаточно баллов"));
        Assert.That(InformWindow.btPlug.Enabled, Is.False, "Plug on a device below its minimum");

        Host.Click(Cpu.gameObject);
        Assert.That(InformWindow.btPlug.Enabled && InformWindow.btPlug.Visible, Is.True, "Plug comes back for a device that can be installed");

        // Once the case has been selected, Monitor's Plug must be visible as well as disabled,
        // where the first pass checked only that it was disabled.
        Host.Click(Case.gameObject);
        Host.Click(Monitor.gameObject);
        Assert.That(InformWindow.btPlug.Visible && !InformWindow.btPlug.Enabled, Is.True, "after the case, Plug is shown disabled below the minimum");
    }

    [Test]
    public void A2_PlugEntersPickModeAndLightsTheSlotsInTurn()
    {
        Balls(DeviceType.CPU, 80);
        Load(MainScene.Name, () =>
        {
            Build();
            // highlightColor is set inside the build callback, so the director uses blue from its
            // first frame; Build is expected to create one director, taken at index 0.
            Host.Set(Object.FindSceneObjectsOfType(typeof(InstallDirectorBehaviour))[0], "highlightColor", Color.blue);
        });
        Host.Click(Cpu.gameObject);
        Host.Click(InformWindow.btPlug);
        // Plug closes the window, switches to PickMode and turns off the CPU and case colliders so
        // they can't be picked.
        Assert.That(Window.Visible, Is.False);
        Assert.That(Caption.Text, Is.EqualTo("Pick the place for the device"));
        Assert.That(MainSceneGlobal.Current.workMode, Is.EqualTo(WorkMode.PickMode));
        Assert.That(Cpu.enabled || Cpu.collider.enabled || Case.collider.enabled, Is.False);
        // Slots light one at a time: the motherboard slot first, white again after four steps,
        // then the CPU slot on the fifth; twenty steps later the hard disk slot is back to white.
        Assert.That(ColorOf(MotherboardSlot), Is.EqualTo(Color.blue));
        EngineHost.Step(4);
        Assert.That(ColorOf(MotherboardSlot), Is.EqualTo(Color.white));
        EngineHost.Step();
        Assert.That(ColorOf(CpuSlot), Is.EqualTo(Color.blue));
        EngineHost.Step(20);
        Assert.That(ColorOf(HardDiskSlot), Is.EqualTo(Color.white));
    }

    [Test]
    public void A3_PickingTheRightSlotInstallsAndAWrongOneDoesNot()
    {
        Balls(DeviceType.HardDisk, 50);
        LoadMain();
        bool finished = false;
        HardDisk.AssembleFinish += () => finished = true;
        Host.Click(HardDisk.gameObject);
        Host.Click(InformWindow.btPlug);
        // A wrong slot only changes the caption and starts no animation.
        Host.Click(CpuSlot.gameObject);
        Assert.That(Caption.Text, Is.EqualTo("Wrong place, try another one"));
        Assert.That(HardDisk.animation.isPlaying, Is.False);

        Host.Click(HardDiskSlot.gameObject);
        Assert.That(HardDisk.animation.IsPlaying("HardDisk@MainScene"), Is.True);
        // Clearing the pointer leaves nothing hovered while the 60 steps let the install clip
        // finish.
        EngineHost.UnderPointer = null;
        EngineHost.Step(60);
        // A finished install marks the disk installed, raises AssembleFinish, returns to
        // ExplorerMode, re-enables the device and its collider and plays its wire clip on Wires.
        Assert.That(HardDisk.isInstalled() && finished, Is.True);
        Assert.That(MainSceneGlobal.Current.workMode, Is.EqualTo(WorkMode.ExplorerMode));
        Assert.That(InformWindow.btPlug.Visible && HardDisk.enabled && HardDisk.collider.enabled, Is.True);
        Assert.That(Wires.IsPlaying("wire@HardDisk"), Is.True);
    }

    [Test]
    public void A4_InstallRulesFollowTheMotherboard()
    {
        Balls(DeviceType.Motherboard, 100);
        Balls(DeviceType.Monitor, 100);
        Balls(DeviceType.CPU, 100);
        LoadMain();
        // With nothing else installed, neither the motherboard nor the monitor can be installed,
        // whatever their points.
        Assert.That(Motherboard.canInstall() || Monitor.canInstall(), Is.False);

        var cpuPosition = Cpu.transform.position;
        Host.Click(Cpu.gameObject);
        Host.Click(InformWindow.btPlug);
        Host.Click(CpuSlot.gameObject);
        Assert.That(Cpu.animation.IsPlaying("CPU@MainScene"), Is.True, "the loose board's clip");
        EngineHost.Step(60);
        // Installing onto the loose board parents the CPU to the motherboard and leaves its world
        // position unchanged once the clip ends.
        Assert.That(Cpu.transform.parent, Is.EqualTo(Motherboard.transform), "the CPU follows a loose board");
        Assert.That(Cpu.transform.position == cpuPosition, Is.True);

        // Installed flags set straight on the repository change canInstall at once: memory unlocks
        // the motherboard, and the motherboard unlocks the monitor.
        Repository.Instance.GetDevice(DeviceType.Memory).Installed = true;
        Assert.That(Motherboard.canInstall(), Is.True);
        Repository.Instance.GetDevice(DeviceType.Motherboard).Installed = true;
        Assert.That(Monitor.canInstall(), Is.True);
        // With the board marked installed and the CPU flag cleared, install picks the into-case
        // clip instead of the loose one.
        Repository.Instance.GetDevice(DeviceType.CPU).Installed = false;
        Cpu.install();
        Assert.That(Cpu.animation.IsPlaying("CPU@IntoCase"), Is.True, "the installed board's clip");

        Host.Click(Case.gameObject);
        Assert.That(InformWindow.btPlug.Visible, Is.False, "the case hides Plug");
    }

    [Test]
    public void A5_StudyLoadsTheDeviceScene()
    {
        LoadMain();
        EngineHost.RegisterLevel("Motherboard", () => new GameObject("Motherboard study"));
        Host.Click(Motherboard.gameObject);
        Host.Click(InformWindow.btStudy);
        Assert.That(Application.loadedLevelName, Is.EqualTo("Motherboard"));
        // Unity's == on a destroyed object compares equal to null, so this checks that loading the
        // level removed the main scene's motherboard.
        Assert.That(Motherboard == null, Is.True, "the main scene is gone");
    }

    [Test]
    public void A6_ScoresAndModes()
    {
        // The user starts with eight devices.
        Assert.That(Repository.Instance.GetUser().Devices.Count, Is.EqualTo(8));
        var estimation = new Estimation();
        estimation.plusBalls(DeviceType.CPU, ExerciseType.CPUTest);
        estimation.plusBalls(DeviceType.CPU, ExerciseType.CPUTest);
        estimation.minusBalls(DeviceType.CPU, ExerciseType.CPUTest);
        // Two plusBalls and one minusBalls for the same exercise leave the CPU at 5.
        Assert.That(Repository.Instance.GetDevice(DeviceType.CPU).CurrentBalls, Is.EqualTo(5));

        var selfControl = SelfControlManager.Instance;
        Device started = null, ended = null;
        selfControl.TestStart += d => started = d;
        selfControl.TestEnd += d => ended = d;
        // Saving before startSelfControl raises no TestEnd.
        selfControl.saveDeviceTestResult(40);
        Assert.That(ended, Is.Null, "nothing is saved before a start");
        var memory = Repository.Instance.GetDevice(DeviceType.Memory);
        selfControl.startSelfControl(memory);
        selfControl.saveDeviceTestResult(40);
        // After a start, the save raises TestStart and TestEnd with the same device and stores 40
        // as its points.
        Assert.That(started == memory && ended == memory && memory.CurrentBalls == 40, Is.True);

        // Empty stub levels let the two controllers load by name, and each sets loadedLevelName to
        // the name it was given.
        EngineHost.RegisterLevel("CPU", () => { });
        EngineHost.RegisterLevel("CPUTest", () => { });
        new EducationModeController("CPU").execute();
        Assert.That(Application.loadedLevelName, Is.EqualTo("CPU"));
        new TestModeController("CPUTest").execute();
        Assert.That(Application.loadedLevelName, Is.EqualTo("CPUTest"));
    }
}
