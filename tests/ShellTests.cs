/*
 * Exercises shell controls shared across scenes. LoadShell registers a Menu level and builds a
 * Shell scene with a hidden settings window and a top bar holding settings, exit, scene-load and
 * language buttons and a title. The scene also has a window placed beyond the default screen, a
 * decor frame and a log4net runner. Tests click these controls and check quality, resolution,
 * window positions, the loaded level, the texts and captured console output. The last test runs
 * the in-game test manager rather than a scene.
 */
using System;
using System.IO;
using System.Linq;
using NUnit.Framework;
using UnityEngine;

public class ShellTests : SceneTest
{
    Settings settings;
    BitButton settingsButton, exitButton, loadButton, langButton;
    BitWindow farWindow;
    BitLabel frame, title;

    void LoadShell()
    {
        // Gives the load button and the Hall door an existing level to switch to.
        EngineHost.RegisterLevel("Menu", () => Host.Make("Menu"));
        Load("Shell", () =>
        {
            var stage = Host.Make("GUI", null, typeof(BitEditorStage), typeof(BitLanguage)).transform;
            var window = Host.Control<BitWindow>("Settings", stage, 300, 200, 400, 300);
            window.Visible = false;
            settings = window.gameObject.AddComponent<Settings>();
            settings.btFastest = Host.Control<BitButton>("btFastest", window.transform, 10, 10, 100, 30);
            settings.btGood = Host.Control<BitButton>("btGood", window.transform, 120, 10, 100, 30);
            settings.btFantastic = Host.Control<BitButton>("btFantastic", window.transform, 230, 10, 100, 30);
            settings.cbFullScreen = Host.Control<BitToggle>("cbFullScreen", window.transform, 10, 60, 100, 30);
            settings.btAccept = Host.Control<BitButton>("btAccept", window.transform, 10, 250, 100, 30);
            var bar = Host.Control<BitWindow>("Bar", stage, 0, 0, 1024, 40).transform;
            settingsButton = Host.Control<BitButton>("Settings button", bar, 0, 0, 100, 40);
            settingsButton.gameObject.AddComponent<SettingsWindow>().button = settingsButton;
            exitButton = Host.Control<BitButton>("Exit button", bar, 110, 0, 100, 40);
            exitButton.gameObject.AddComponent<ExitWindow>().button = exitButton;
            loadButton = Host.Control<BitButton>("Menu button", bar, 220, 0, 100, 40);
            var loader = loadButton.gameObject.AddComponent<LoadSceneWindow>();
            loader.button = loadButton;
            loader.sceneName = "Menu";
            langButton = Host.Control<BitButton>("Language", bar, 330, 0, 100, 40);
            langButton.gameObject.AddComponent<ChooseLangButton>();
            title = Host.Control<BitLabel>("Title", bar, 440, 0, 200, 40);
            title.englishText = "Computer lab";
            title.russianText = "Компьютерная лаборатория";
            // Placed at 1800,900, outside the 1024x768 screen; J1 expects later resolution changes
            // to pull it back inside.
            farWindow = Host.Control<BitWindow>("Far", stage, 1800, 900, 300, 100);
            var decor = Host.Control<BitWindow>("Decor", stage, 0, 740, 500, 28);
            frame = Host.Control<BitLabel>("frame", decor.transform, 0, 0, 500, 28);
            // The base DecorFrame is expected to stretch its label to the screen width.
            decor.gameObject.AddComponent<DecorFrame>();
            Host.Make("Log4Net", null, typeof(Log4NetRunner));
        });
    }

    [Test]
    public void J1_SettingsApplyQualityAndScreenAndKeepWindowsOnScreen()
    {
        LoadShell();
        Assert.That(frame.Size.Width, Is.EqualTo(1024f), "the frame stretches to the screen");
        Host.Click(settingsButton);
        Assert.That(settings.Window.Visible, Is.True);
        Host.Click(settings.btFantastic);
        Host.Click(settings.cbFullScreen);
        Host.Click(settings.btAccept);
        // A step after Accept before the new quality and resolution are read.
        EngineHost.Step();
        Assert.That(QualitySettings.currentLevel, Is.EqualTo(QualityLevel.Fantastic));
        Assert.That(Screen.width == 1920 && Screen.height == 1080 && Screen.fullScreen && !settings.Window.Visible, Is.True);
        // At 1920x1080 the far window's x becomes 1920 - 300 = 1620, while y 900 stays because 900
        // + 100 fits in 1080.
        Assert.That(frame.Size.Width == 1920 && farWindow.Location.X == 1620 && farWindow.Location.Y == 900, Is.True);

        Host.Click(settingsButton);
        Host.Click(settings.cbFullScreen);
        Host.Click(settings.btGood);
        Host.Click(settings.btAccept);
        EngineHost.Step();
        // The Good button is expected to select the Beautiful level.
        Assert.That(QualitySettings.currentLevel, Is.EqualTo(QualityLevel.Beautiful), "Good is labelled for Beautiful");
        Assert.That(Screen.width == 1024 && Screen.height == 768 && !Screen.fullScreen, Is.True);
        // At 1024x768 the window is pushed to 1024 - 300 = 724 and 768 - 100 = 668.
        Assert.That(farWindow.Location.X == 724 && farWindow.Location.Y == 668 && frame.Size.Width == 1024, Is.True, "windows kept on screen");
    }

    [Test]
    public void J1_ExitQuitsTheWindowsPlayerAndShrinksTheWebPlayer()
    {
        LoadShell();
        // In the web player, exit must not quit; the assert expects the 1920x1080 screen to shrink
        // to 1024x768.
        Application.platform = RuntimePlatform.WindowsWebPlayer;
        Screen.SetResolution(1920, 1080, true);
        Host.Click(exitButton);
        Assert.That(EngineHost.HasQuit || Screen.width != 1024 || Screen.height != 768, Is.False);
        Application.platform = RuntimePlatform.WindowsPlayer;
        // In the Windows player, exit quits, and the quit message is read from the captured
        // console.
        var output = Capture(() => Host.Click(exitButton));
        Assert.That(EngineHost.HasQuit && output.Contains("On Application Quit Called"), Is.True);
    }

    [Test]
    public void J2_ObjectAndButtonLoadTheirScene()
    {
        LoadShell();
        Host.Click(loadButton);
        Assert.That(Application.loadedLevelName, Is.EqualTo("Menu"));
        Load("Hall", () => Host.Solid("Door", null, Color.gray, typeof(LoadScene)).GetComponent<LoadScene>().sceneName = "Menu");
        // The Door's LoadScene is the only one in the Hall scene, so index 0 is it.
        Host.Click(((LoadScene)UnityEngine.Object.FindSceneObjectsOfType(typeof(LoadScene))[0]).gameObject);
        Assert.That(Application.loadedLevelName, Is.EqualTo("Menu"));
    }

    [Test]
    public void J3_LanguageButtonRetextsEveryControlAndSwapsItsIcon()
    {
        LoadShell();
        // The button's icon is named eng while English is active, and rus after the switch.
        Assert.That(title.Text == "Computer lab" && langButton.Image.name == "eng", Is.True);
        Host.Click(langButton);
        Assert.That(LanguageGlobal.currentLanguage, Is.EqualTo(Language.Russian));
        Assert.That(title.Text == "Компьютерная лаборатория" && langButton.Image.name == "rus", Is.True);
        Host.Click(langButton);
        Assert.That(title.Text, Is.EqualTo("Computer lab"));
    }

    /// <summary>
    /// Swaps Console.Out for a StringWriter and restores it in finally, so output capture ends even
    /// if the action throws.
    /// </summary>
    static string Capture(Action action)
    {
        var before = Console.Out;
        var writer = new StringWriter();
        Console.SetOut(writer);
        try { action(); }
        finally { Console.SetOut(before); }
        return writer.ToString();
    }

    [Test]
    public void J4_LogLinesReachTheConsoleUntilEscapeQuits()
    {
        var output = Capture(() =>
        {
            LoadShell();
            new Estimation().setBalls(Repository.Instance.GetDevice(DeviceType.Case), 30);
        });
        // Splits on \n and trims \r so either line ending matches the exact expected lines.
        var lines = output.Split('\n').Select(l => l.TrimEnd('\r')).ToArray();
        Assert.That(lines, Does.Contain("INFO  Log4NetRunner -  Logging system started"));
        Assert.That(lines, Does.Contain("INFO  Estimation -  Set 30 balls for device Case"));
        output = Capture(() => Load("Study", () => Host.Make("Log4Net", null, typeof(Log4NetRunner))));
        // Loading a second scene with a runner must print the start line exactly once.
        Assert.That(output.Split('\n').Count(l => l.TrimEnd('\r') == "INFO  Log4NetRunner -  Logging system started"), Is.EqualTo(1), "a second runner scene prints each line once");
        // Holding Escape makes the next step quit; a log call after that must not reach the
        // console.
        EngineHost.SetKey(KeyCode.Escape, true);
        output = Capture(() =>
        {
            EngineHost.Step();
            new Estimation().setBalls(Repository.Instance.GetDevice(DeviceType.Case), 40);
        });
        Assert.That(EngineHost.HasQuit && output.Contains("On Application Quit Called") && !output.Contains("Set 40 balls"), Is.True, "quitting shuts log4net down");
    }

    [Test]
    public void J5_TestRunnerRecordsEveryInGameTest()
    {
        var runner = new UnitTestManager();
        // The nested run happens inside NUnit's IsolatedContext, which restores the outer test's
        // execution context when disposed.
        using (new NUnit.Framework.Internal.TestExecutionContext.IsolatedContext())
            runner.RunTests();
        var names = runner.TestItems.Select(t => t.Name).ToArray();
        // Runner items are named as Class::method.
        Assert.That(names, Is.SupersetOf(new[] { "ResultTest::calcBallTest", "ResultTest::calcProcentTest", "ComputerBoxMainTest::test",
            "QCConfiguratorTest::readXMLTest", "MagnetRecordTest::test_createRecordCell", "ComputerDeviceQCAdapterTest::saveResultsTest",
            "QuestionsCountDecorFrameTest::setWidthTest" }));
        Assert.That(runner.TestItems.Single(t => t.Name == "QCConfiguratorTest::readXMLTest").Success, Is.True, "the resource is read");
        var failed = runner.TestItems.Single(t => t.Name == "MagnetRecordTest::test_createRecordCell");
        // This item is expected to fail with a message that mentions an exception.
        Assert.That(failed.Success == false && failed.Message.Contains("Exception"), Is.True);
        Assert.That(runner.IsRunning, Is.False);
    }
}
