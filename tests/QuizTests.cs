/*
 * Drives the CPU quiz scene end to end. LoadQuiz builds a scene holding the GUI stage, a detail
 * core, the caller's question windows, a hidden result window, two decor frames and, last, the
 * question manager. The manager is then wired to both frames and to a list that records each
 * ExecuteNextQuestion value. Tests answer through Current by clicking buttons named answer1 to
 * answer4. They then check the right-answer count, the recorded values, the result percentage and
 * the frames' widths and styles. The fields hold controls that a test reads after loading, and
 * each load fills them anew.
 */
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using QC.Answer;
using UnityEngine;

public class QuizTests : SceneTest
{
    /// <summary>
    /// Level name passed to Load; B5 also compares it with Application.loadedLevelName to prove
    /// that btRepeat reloaded the quiz.
    /// </summary>
    const string Quiz = "CPUQuiz";
    Transform stage;
    BitWindow result;
    BitLabel countFrame, rightFrame;
    /// <summary>
    /// Collects every value the manager raises through ExecuteNextQuestion; with three questions B1
    /// expects 3, 2, 1, 0, one value per question shown plus one after the last answer.
    /// </summary>
    readonly List<int> remaining = new List<int>();

    /// <summary>The quiz scene of the CPU: the questions that make are created first, then the frames and the manager.</summary>
    void LoadQuiz(System.Action<Transform> questions)
    {
        // Fixes the UnityEngine.Random sequence so anything the scene draws from it repeats from
        // run to run.
        Random.seed = 7;
        // Load registers this builder, loads the level and steps once, so tests start from the
        // scene after its first frame.
        Load(Quiz, () =>
        {
            stage = Host.Make("GUI", null, typeof(BitStage), typeof(BitLanguage)).transform;
            Host.Make("DetailCore", null, typeof(DetailCoreComputer));
            // The callback gets the stage transform so its question windows become GUI children,
            // and they exist before the manager below is made.
            questions(stage);
            result = Host.Control<BitWindow>("Result", stage, 300, 200, 300, 200);
            // Hidden at start; the tests expect it to appear only after the last question is
            // answered.
            result.Visible = false;
            Host.Control<BitLabel>("Procent", result.transform, 10, 10, 200, 30);
            Host.Control<BitButton>("btRepeat", result.transform, 10, 150, 100, 30);
            Host.Control<BitButton>("btFinish", result.transform, 150, 150, 100, 30);
            // Where btFinish leads; B5 expects MainScene.Name to be the loaded level after
            // finishing.
            result.gameObject.AddComponent<ResultWindowComputer>().mainScene = MainScene.Name;
            // Each Frame call also hands back its label through out, filling countFrame and
            // rightFrame for B6.
            var frames = new DecorFrame[] { Frame<QuestionsCountDecorFrame>(out countFrame), Frame<RightAnswersDecorFrame>(out rightFrame) };
            var manager = Host.Make("QuestionsManager", null, typeof(ComputerDeviceQQAdapter));
            manager.GetComponent<ComputerDeviceQQAdapter>().deviceType = DeviceType.CPU;
            var questionsManager = manager.AddComponent<QuestionsManager>();
            questionsManager.ExecuteNextQuestion += remaining.Add;
            // The frames are created before the manager but get it only here, set on their
            // questionsManager member by name.
            foreach (var frame in frames) Host.Set(frame, "questionsManager", questionsManager);
        });
    }

    /// <summary>
    /// Builds a 400x20 window named after the frame type, whose skin offers the Red, Orange and
    /// Green styles that rightFrame switches between, plus a child label named frame.
    /// </summary>
    T Frame<T>(out BitLabel frame) where T : DecorFrame
    {
        var window = Host.Control<BitWindow>(typeof(T).Name, stage, 0, 700, 400, 20);
        window.Skin = new GUISkin { customStyles = new[] { new GUIStyle("Red"), new GUIStyle("Orange"), new GUIStyle("Green") } };
        frame = Host.Control<BitLabel>("frame", window.transform, 0, 0, 400, 20);
        return window.gameObject.AddComponent<T>();
    }


    /// <summary>
    /// The window starts hidden; tests expect the manager to make its current question visible.
    /// </summary>
    static T Question<T>(string name, Transform stage) where T : QuestionWindow
    {
        var window = Host.Control<BitWindow>(name, stage, 100, 100, 400, 300);
        window.Visible = false;
        return window.gameObject.AddComponent<T>();
    }

    /// <summary>
    /// Adds four buttons, answer1 to answer4, each paired with AnswerNumberType of numeric value i,
    /// so button n answers value n-1. B1 relies on this mapping when it adds one to the right
    /// answer's value.
    /// </summary>
    static T Numbered<T>(string name, Transform stage, AnswerNumberType right) where T : TestQuestionWindow
    {
        var question = Question<T>(name, stage);
        question.rightAnswerNumber = right;
        question.buttonControllers = Enumerable.Range(0, 4).Select(i => new TestQuestionWindow.ButtonController
        {
            number = (AnswerNumberType)i,
            button = Host.Control<BitButton>("answer" + (i + 1), question.transform, 10, 50 + 40 * i, 300, 30)
        }).ToArray();
        return question;
    }

    /// <summary>A quiz of numbered in-scene questions with these right answers.</summary>
    void LoadInScene(params AnswerNumberType[] rightAnswers)
    {
        LoadQuiz(s =>
        {
            for (int i = 0; i < rightAnswers.Length; i++)
                Numbered<TestInSceneQuestionWindow>("q" + (i + 1), s, rightAnswers[i]);
        });
    }

    /// <summary>
    /// number is 1-based and picks the button named answer plus that number.
    /// </summary>
    static void Answer(QuestionWindow question, int number)
    {
        Host.Click(question.GetComponent<BitWindow>().GetControlInChildren<BitButton>("answer" + number));
    }

    static QuestionWindow Current { get { return QuestionsManager.Current.currentQuestionWindow; } }

    /// <summary>
    /// The prefab carries DetailedPrefabComputer; B2 expects the core to show a clone of it, not
    /// the prefab itself.
    /// </summary>
    static GameObject DetailPrefab(string name)
    {
        return EngineHost.Prefab(() => Host.Make(name, null, typeof(DetailedPrefabComputer)));
    }

    [Test]
    public void B1_EveryQuestionIsAskedOnceAndTheResultShown()
    {
        LoadInScene(AnswerNumberType.Two, AnswerNumberType.One, AnswerNumberType.Three);
        var asked = new List<QuestionWindow>();
        for (int i = 0; i < 3; i++)
        {
            asked.Add(Current);
            Assert.That(Current.GetComponent<BitWindow>().Visible, Is.True);
            // Turns the right answer into its button number. On the second question right % 4 + 1
            // picks the next button and wraps 4 to 1: the right answer One gives button 1, so
            // button 2 is clicked.
            int right = (int)((TestQuestionWindow)Current).rightAnswerNumber + 1;
            Answer(Current, i == 1 ? right % 4 + 1 : right);
        }
        Assert.That(asked.Distinct().Count(), Is.EqualTo(3));
        // Three questions produce four values, the last one raised after the final answer.
        Assert.That(remaining, Is.EqualTo(new[] { 3, 2, 1, 0 }));
        Assert.That(QuestionsManager.Current.RightAnswers, Is.EqualTo(2));
        Assert.That(result.Visible, Is.True);
        // Two right of three is 66.7 percent, shown rounded as 67 %.
        Assert.That(result.GetControlInChildren<BitLabel>("Procent").Text, Is.EqualTo("67 %"));
        Assert.That(new QC.Result(6, 10).calcMark(), Is.EqualTo(2f), "exactly 60 percent is a 2");
    }

    [Test]
    public void B1_TheFirstQuestionWaitsForTheWindowsStart()
    {
        // Makes the manager before its only question, the reverse of LoadQuiz, and still expects
        // the question to be visible after the load step.
        Load(Quiz, () =>
        {
            Host.Make("QuestionsManager", null, typeof(ComputerDeviceQQAdapter), typeof(QuestionsManager));
            Numbered<TestInSceneQuestionWindow>("q1", Host.Make("GUI", null, typeof(BitStage)).transform, AnswerNumberType.One);
        });
        Assert.That(Current.GetComponent<BitWindow>().Visible, Is.True);
    }

    [Test]
    public void B2_NumberedAnswerInDetailShowsAndRemovesItsObject()
    {
        var prefab = DetailPrefab("Cooler");
        LoadQuiz(s => Numbered<TestInDetailQuestionWindow>("q1", s, AnswerNumberType.Four).detailedObject = prefab.GetComponent<DetailedPrefabComputer>());
        var shown = AbstractDetailCore.Current.detailedObject;
        Assert.That(shown != null && shown.gameObject != prefab && shown.name == "Cooler(Clone)", Is.True);
        Answer(Current, 4);
        // Unity's overloaded == makes a destroyed object compare equal to null, so this checks
        // that the clone was removed.
        Assert.That(shown == null, Is.True, "the detailed object is removed");
        Assert.That(QuestionsManager.Current.RightAnswers, Is.EqualTo(1));
    }

    [Test]
    public void B3_PickAnswersKeepOneActivePickAndConfirmScoresIt()
    {
        AnswerObject fan = null, disk = null;
        LoadQuiz(s =>
        {
            var question = Question<PickInSceneQuestionWindow>("pick", s);
            Host.Control<BitButton>("btConfirm", question.transform, 10, 250, 100, 30);
            fan = Host.Solid("Fan", null, Color.gray, typeof(AnswerObject)).GetComponent<AnswerObject>();
            disk = Host.Solid("Disk", null, Color.gray, typeof(AnswerObject)).GetComponent<AnswerObject>();
            question.rightAnswerObject = fan;
        });
        var confirm = Current.GetComponent<BitWindow>().GetControlInChildren<BitButton>("btConfirm");
        Host.Click(confirm);
        // Confirming without a pick must keep the question open and the result hidden.
        Assert.That(Current.GetComponent<BitWindow>().Visible && !result.Visible, Is.True, "a confirm with no pick does nothing");
        // x 900 lies clear of every control rect built above, so the clicks reach the solids.
        EngineHost.MousePosition = new Vector3(900, 50, 0);
        Host.Click(disk.gameObject);
        Host.Click(fan.gameObject);
        // Picking disk and then fan must leave only the last pick highlighted green.
        Assert.That(ColorOf(fan) == Color.green && ColorOf(disk) == Color.gray, Is.True, "one active pick");
        Host.Click(confirm);
        Assert.That(QuestionsManager.Current.RightAnswers, Is.EqualTo(1));
        Assert.That(result.GetControlInChildren<BitLabel>("Procent").Text, Is.EqualTo("100 %"));
    }

    [Test]
    public void B4_TruthTableComparesTheLearnersOutputsWithTheReference()
    {
        var reference = EngineHost.Prefab(() => Table("Reference", SignalValue.One, SignalValue.Zero));
        // The learner's table starts at Zero, Zero against the reference One, Zero, so one click
        // on Q0 makes them match.
        var learners = EngineHost.Prefab(() => Table("Table", SignalValue.Zero, SignalValue.Zero));
        learners.AddComponent<DetailedPrefabComputer>();
        LoadQuiz(s =>
        {
            var question = Question<TruthTableQuestionWindow>("table", s);
            Host.Control<BitButton>("btConfirm", question.transform, 10, 250, 100, 30);
            Host.Set(question, "rightPrefab", reference.GetComponent<TestTableTruthAnswer>());
            question.detailedObject = learners.GetComponent<DetailedPrefabComputer>();
        });
        // UserAnswer is expected to be the learner's table, whose outputs the test clicks.
        var outputs = ((TestTableTruthAnswer)Current.UserAnswer).Outputs;
        Host.Click(outputs[0].gameObject);
        Assert.That(outputs[0].signalValue, Is.EqualTo(SignalValue.One));
        Host.Click(Current.GetComponent<BitWindow>().GetControlInChildren<BitButton>("btConfirm"));
        Assert.That(QuestionsManager.Current.RightAnswers, Is.EqualTo(1));
    }

    /// <summary>
    /// Makes one solid output per value, named Q0, Q1 and so on, each given one and zero materials.
    /// </summary>
    static GameObject Table(string name, params SignalValue[] values)
    {
        var table = Host.Make(name);
        var outputs = values.Select((v, i) =>
        {
            var output = Host.Solid("Q" + i, table.transform, Color.white, typeof(TestOutputTT)).GetComponent<TestOutputTT>();
            output.signalValue = v;
            Host.Set(output, "one", new Material("one"));
            Host.Set(output, "zero", new Material("zero"));
            return output;
        }).ToArray();
        Host.Set(table.AddComponent<TestTableTruthAnswer>(), "outputs", outputs);
        return table;
    }

    [Test]
    public void B5_FinishSavesTheScoreAndTheMainSceneShowsIt()
    {
        EngineHost.RegisterLevel(MainScene.Name, MainScene.Build);
        // Answering 1 and then 2 to two questions whose right answer is One scores one of two,
        // which is 50 %.
        LoadInScene(AnswerNumberType.One, AnswerNumberType.One);
        Answer(Current, 1);
        Answer(Current, 2);
        Assert.That(result.GetControlInChildren<BitLabel>("Procent").Text, Is.EqualTo("50 %"));
        var repeat = result.GetControlInChildren<BitButton>("btRepeat");
        var manager = QuestionsManager.Current;
        Host.Click(repeat);
        // One step after the click, then the quiz must be loaded again under a new manager.
        EngineHost.Step();

        Assert.That(Application.loadedLevelName == Quiz && QuestionsManager.Current != manager, Is.True, "btRepeat reloads the quiz");

        Answer(Current, 1);
        Answer(Current, 2);
        Host.Click(result.GetControlInChildren<BitButton>("btFinish"));
        Assert.That(Application.loadedLevelName, Is.EqualTo(MainScene.Name));
        // Finishing stores the 50 percent score as the CPU device's CurrentBalls in the
        // repository.
        Assert.That(Repository.Instance.GetDevice(DeviceType.CPU).CurrentBalls, Is.EqualTo(50f));
        EngineHost.Step();
        Host.Click(MainScene.Cpu.gameObject);
        Assert.That(MainScene.Window.GetControlInChildren<BitLabel>("Percent").Text, Is.EqualTo("Score 50%"));
        Assert.That(MainScene.InformWindow.btPlug.Enabled && MainScene.InformWindow.btPlug.Visible, Is.True);
    }

    [Test]
    public void B6_FramesFollowTheRemainingAndTheWrongAnswers()
    {
        LoadInScene(AnswerNumberType.One, AnswerNumberType.One, AnswerNumberType.One);
        // All three questions remain, so the count frame spans the full 1024 width.
        Assert.That(countFrame.Size.Width, Is.EqualTo(1024f), "stretched to the screen width");
        Assert.That(rightFrame.StyleName, Is.EqualTo("Green"));
        Answer(Current, 2);
        // After one answer, 2 of 3 remain: 2/3 of 1024 is about 682.67.
        Assert.That(countFrame.Size.Width, Is.EqualTo(2f / 3 * 1024).Within(0.01f));
        // Green with no wrong answers, Orange after one, Red after two.
        Assert.That(rightFrame.StyleName, Is.EqualTo("Orange"));
        Answer(Current, 2);
        Assert.That(rightFrame.StyleName, Is.EqualTo("Red"));
    }
}
