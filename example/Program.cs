using System;
using UnityEngine;

/// <summary>Loads the main scene and plays a short learner's session with the pointer.</summary>
public static class Program
{
    static void Show(string what)
    {
        var plug = MainScene.InformWindow.btPlug;
        // Visible is checked first, so a hidden button reads "hidden" whatever Enabled holds.
        Console.WriteLine("> {0}: [{1}] {2} | {3} | Plug {4}", what,
            MainScene.Window.GetControlInChildren<BitLabel>("Caption").Text,
            MainScene.Window.GetControlInChildren<BitLabel>("Percent").Text,
            MainScene.Window.GetControlInChildren<BitLabel>("Inform").Text,
            !plug.Visible ? "hidden" : plug.Enabled ? "shown" : "disabled");
    }

    public static void Main()
    {
        LanguageGlobal.currentLanguage = Language.English;
        EngineHost.RegisterLevel(MainScene.Name, MainScene.Build);
        Application.LoadLevel(MainScene.Name);
        EngineHost.Step();
        // The score is set only after the scene is built and stepped. 80 is above the 50 points
        // MainScene requires of every device.
        new Estimation().setBalls(Repository.Instance.GetDevice(DeviceType.CPU), 80);
        Console.WriteLine("> The CPU quiz was passed earlier with 80 of 100 points.");

        EngineHost.MousePosition = new Vector3(400, 300, 0);
        Host.Click(MainScene.Cpu.gameObject);
        Show("Select the CPU");

        Host.Click(MainScene.InformWindow.btPlug);
        Console.WriteLine("> Plug pressed: caption \"{0}\", work mode {1}", MainScene.Caption.Text, MainSceneGlobal.Current.workMode);

        // A slot of another type is picked before the CPU slot.
        Host.Click(MainScene.MonitorSlot.gameObject);
        Console.WriteLine("> Pick the monitor slot: caption \"{0}\"", MainScene.Caption.Text);

        Host.Click(MainScene.CpuSlot.gameObject);
        Console.WriteLine("> Pick the CPU slot: caption \"{0}\", playing {1}", MainScene.Caption.Text,
            MainScene.Cpu.animation.IsPlaying("CPU@MainScene") ? "CPU@MainScene" : "nothing");
        EngineHost.UnderPointer = null;
        EngineHost.Step(60);
        Console.WriteLine("> Install ended: CPU installed {0}, work mode {1}", MainScene.Cpu.isInstalled(), MainSceneGlobal.Current.workMode);

        Host.Click(MainScene.Motherboard.gameObject);
        Show("Select the motherboard before the memory is in");
        Host.Click(MainScene.InformWindow.btStudy);
        Console.WriteLine("> Study pressed: loaded level \"{0}\"", Application.loadedLevelName);
    }
}
