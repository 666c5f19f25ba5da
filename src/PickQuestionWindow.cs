/*
 * A question answered by picking an AnswerObject and pressing a confirm button. The right object
 * set in the inspector becomes the expected answer. The window registers itself as current so
 * clicks land in its UserAnswer, and confirm scores and ends the question.
 */
using Zenmelix.Unity.Gui;
using UnityEngine;
using log4net;
using QC.Answer;

public class PickQuestionWindow : QuestionWindow
{
    protected BitButton confirmButton;

    public AnswerObject rightAnswerObject;

    protected override void Start ()
    {
        base.Start ();
        
        rightAnswer = rightAnswerObject;
        
        confirmButton = window.GetControlInChildren<BitButton> ("btConfirm");
        confirmButton.MouseClick += confirmButton_MouseClick;
    }

    protected void confirmButton_MouseClick (object sender, Zenmelix.Unity.Gui.MouseEventArgs e)
    {
        // Confirm does nothing until an object has been picked.
        if (userAnswer == null)
            return;
        
        calcAnswer ();
        endQuestion ();
    }

    public override void startQuestion ()
    {
        base.startQuestion ();
        QuestionsManager.Current.currentQuestionWindow = this;
    }
}
