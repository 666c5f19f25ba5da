/*
 * A pick question answered by clicking objects in the scene. Starting enables those objects, and
 * ending clears the chosen object's highlight.
 */
using Zenmelix.Unity.Gui;
using UnityEngine;

public class PickInSceneQuestionWindow : PickQuestionWindow
{
    public override void startQuestion()
    {
        base.startQuestion();
        QuestionsManager.Current.activateSceneAnswerObjects();
    }

    /// <summary>
    /// userAnswer must be an AnswerObject here. The confirm button only ends the question once one
    /// has been set.
    /// </summary>
    public override void endQuestion()
    {
        ((AnswerObject)userAnswer).highlight.reset();
        base.endQuestion();
    }
}
