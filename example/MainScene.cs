using DeviceBehaviourSpace;
using UnityEngine;
using Text = DeviceBehaviourSpace.Text;

/// <summary>The main scene's objects, as its scene file holds them; the fields point at the last built ones.</summary>
public static class MainScene
{
    public const string Name = "MainScene";
    public static DeviceInformWindow InformWindow;
    public static BitWindow Window;
    public static BitLabel Caption;
    public static DeviceBehaviour Cpu, Memory, Motherboard, Monitor, Case, HardDisk;
    public static PlaceBehaviour CpuSlot, MemorySlot, MotherboardSlot, MonitorSlot, HardDiskSlot;
    public static Animation Wires;

    /// <summary>
    /// The order of the steps matters. Motherboard is built before the CPU and Memory that keep a
    /// reference to it. Case is built before the slots, which Slot parents to Case.
    /// </summary>
    public static void Build()
    {
        var camera = Host.Make("Main Camera", null, typeof(Camera));
        // Camera.main finds the camera by this tag. Without the tag, Camera.main gives null.
        camera.tag = "MainCamera";
        camera.transform.position = new Vector3(0, 2, -10);
        var orbit = camera.AddComponent<MouseEllipseOrbit>();
        orbit.target = Host.Make("Camera target").transform;
        Host.Make("Log4Net", null, typeof(Log4NetRunner));

        var stage = Host.Make("GUI", null, typeof(BitEditorStage), typeof(BitLanguage)).transform;
        var captionWindow = Host.Control<BitWindow>("MainCaption", stage, 300, 0, 424, 40);
        Caption = Host.Control<BitLabel>("Caption", captionWindow.transform, 0, 0, 424, 40);
        var mainCaption = captionWindow.gameObject.AddComponent<MainCaption>();

        Window = Host.Control<BitWindow>("DeviceInformWindow", stage, 0, 0, 300, 200);
        Window.Visible = false;
        Window.Skin = new GUISkin { customStyles = new[] {
            new GUIStyle("ProgressRed"), new GUIStyle("ProgressYellow"), new GUIStyle("ProgressGreen"), new GUIStyle("Percent") } };
        var w = Window.transform;
        Host.Control<BitLabel>("Caption", w, 10, 10, 280, 20);
        Host.Control<BitLabel>("Inform", w, 10, 40, 280, 60);
        var percent = Host.Control<BitLabel>("Percent", w, 10, 100, 280, 20);
        percent.russianText = "Баллы";
        percent.englishText = "Score";
        Host.Control<BitLabel>("Minimum", w, 10, 125, 0, 10);
        Host.Control<BitLabel>("Progress", w, 10, 125, 0, 10);
        Host.Control<BitLabel>("Background", w, 10, 125, 200, 10);
        InformWindow = Window.gameObject.AddComponent<DeviceInformWindow>();
        InformWindow.btPlug = Host.Control<BitButton>("btPlug", w, 20, 150, 120, 30, "Plug");
        InformWindow.btStudy = Host.Control<BitButton>("btStudy", w, 160, 150, 120, 30, "Study");
        InformWindow.captionWindow = mainCaption;
        InformWindow.captionWindowText.explorerInfo = "Select a device";
        InformWindow.captionWindowText.pickInfo = "Pick the place for the device";
        InformWindow.captionWindowText.wrongPlace = "Wrong place, try another one";

        var global = Host.Make("MainSceneGlobal").AddComponent<MainSceneGlobal>();
        var director = Host.Make("InstallDirector").AddComponent<InstallDirectorBehaviour>();
        // The member is named by a string, so renaming it in InstallDirectorBehaviour is not
        // caught at compile time.
        Host.Set(director, "deviceInformWindow", InformWindow);

        Case = Device<ComputerBoxMain>("Case", DeviceType.Case, "ComputerBox", director, Host.Clip("Case@MainScene", 1, "endInstallation"));
        ((ComputerBoxMain)Case).informWindow = InformWindow;
        Motherboard = Device<MotherboardMain>("Motherboard", DeviceType.Motherboard, "Motherboard", director,
            Host.Clip("Motherboard@MainScene", 1, "endInstallation"));
        Cpu = Device<CPUMain>("CPU", DeviceType.CPU, "CPU", director,
            Host.Clip("CPU@MainScene", 1, "endInstallation"), Host.Clip("CPU@IntoCase", 1, "endInstallation"));
        ((CPUMain)Cpu).motherboard = Motherboard;
        ((CPUMain)Cpu).motherboardAnim = Host.Clips(Motherboard.gameObject,
            Host.Clip("Motherboard_CPU@MainScene"), Host.Clip("Motherboard_Cooler@MainScene"));
        Memory = Device<MemoryMain>("Memory", DeviceType.Memory, "Memory", director,
            Host.Clip("Memory@MainScene", 1, "endInstallation"), Host.Clip("Memory@intoCase", 1, "endInstallation"));
        ((MemoryMain)Memory).motherboard = Motherboard;
        Monitor = Device<MonitorMain>("Monitor", DeviceType.Monitor, "Monitor", director,
            Host.Clip("Monitor@MainScene", 1, "endInstallation"), Host.Clip("wire@Monitor_copy"));
        HardDisk = Device<DeviceBehaviour>("HardDisk", DeviceType.HardDisk, "HardDisk", director, Host.Clip("HardDisk@MainScene", 1, "endInstallation"));
        // As with deviceInformWindow, the member is named by a string that the compiler does not
        // check.
        Host.Set(global, "devices", new[] { Case, Motherboard, Cpu, Memory, Monitor, HardDisk });

        MotherboardSlot = Slot(DeviceType.Motherboard, director);
        CpuSlot = Slot(DeviceType.CPU, director);
        MemorySlot = Slot(DeviceType.Memory, director);
        MonitorSlot = Slot(DeviceType.Monitor, director);
        HardDiskSlot = Slot(DeviceType.HardDisk, director);

        var wire = Host.Make("WireMain");
        Wires = Host.Clips(wire, Host.Clip("wire@HardDisk"), Host.Clip("wire@Motherboard"));
        var wireMain = wire.AddComponent<WireMain>();
        wireMain.hardDisk = HardDisk;
        wireMain.motherboard = Motherboard;
    }

    /// <summary>
    /// Builds a gray solid with its animation and the texts every device shares. The name serves as
    /// the title in both languages.
    /// </summary>
    static T Device<T>(string name, DeviceType type, string scene, InstallDirectorBehaviour director, params AnimationClip[] clips) where T : DeviceBehaviour
    {
        var go = Host.Solid(name, null, Color.gray, typeof(MultiHighlightBehaviour));
        // clips[0] throws IndexOutOfRangeException when no clip is passed. The first clip becomes
        // the default that Play() starts.
        Host.Clips(go, clips).clip = clips[0];
        var device = go.AddComponent<T>();
        device.type = type;
        device.installDirector = director;
        var info = device.deviceInformation;
        info.title = new Text { english = name, russian = name };
        // Every device needs the same 50 points. Program gives the CPU 80 before selecting it.
        info.minBalls = 50;
        info.deviceScene = scene;
        info.infoWhenBallsDontEnough = new Text { english = "Not enough points: take the quiz", russian = "Недостаточно баллов" };
        info.infoWhenEnableInstall = new Text { english = "You can install the device", russian = "Устройство можно установить" };
        info.infoWhenInstalled = new Text { english = "The device is installed", russian = "Устройство установлено" };
        return device;
    }

    /// <summary>A slot sits in the case, so its root device is the case.</summary>
    static PlaceBehaviour Slot(DeviceType type, InstallDirectorBehaviour director)
    {
        // Reads the static Case. Before Build sets it, Case.transform throws on null, and after an
        // earlier Build it would be that older case. The name follows the enum, e.g. "CPU slot".
        var slot = Host.Solid(type + " slot", Case.transform, Color.white, typeof(PlaceBehaviour)).GetComponent<PlaceBehaviour>();
        slot.deviceType = type;
        slot.installDirector = director;
        return slot;
    }
}
