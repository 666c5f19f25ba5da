/*
 * Truth-table question window. Start sets the right answer from a prefab and wires the Confirm
 * button. startQuestion activates the scene answer objects, creates and begins the detailed object
 * through AbstractDetailCore, takes the user answer from that object, and registers this window as
 * the current one. Confirm scores the answer and ends the question, which destroys the detailed
 * object before the base end.
 */
using UnityEngine;
using Zenmelix.Unity.Gui;

[AddComponentMenu("QC/Truth table question")]
public class TruthTableQuestionWindow : QuestionWindow
{
    [SerializeField]
    private TestTableTruthAnswer rightPrefab;
    public AbstractDetailedObject detailedObject;

    protected BitButton confirmButton;

    private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(QuestionWindow));

    protected override void Start()
    {
        base.Start();
        
        RightAnswer = rightPrefab;

        confirmButton = window.GetControlInChildren<BitButton>("btConfirm");
        confirmButton.MouseClick += new Zenmelix.Unity.Gui.MouseClickEventHandler(confirmButton_MouseClick);
    }

    protected void confirmButton_MouseClick(object sender, Zenmelix.Unity.Gui.MouseEventArgs e)
    {
        // Scoring must come before endQuestion, because endQuestion destroys the detailed object
        // that holds UserAnswer.
        calcAnswer();

        endQuestion();
    }

    public override void startQuestion()
    {
        base.startQuestion();

        QuestionsManager.Current.activateSceneAnswerObjects();

        // The detailed object must be created here before its TestTableTruthAnswer is read below.
        AbstractDetailCore.Current.createDetailedObject(detailedObject);
        AbstractDetailCore.Current.beginDetail();

        //find user object
        UserAnswer = AbstractDetailCore.Current.detailedObject.GetComponent<TestTableTruthAnswer>();

        QuestionsManager.Current.currentQuestionWindow = this;
    }

    public override void endQuestion()
    {
        AbstractDetailCore.Current.destroyDetailedObject();
        AbstractDetailCore.Current.endDetail();

        base.endQuestion();
    }
}
