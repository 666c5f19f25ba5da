/*
 * After each next question, counts the wrong answers so far and colours a frame by the share of
 * questions not answered wrong. The style names "Red", "Orange" and "Green" must exist in
 * window.Skin. The latest instance is published as Current.
 */
using UnityEngine;
using Zenmelix.Unity.Gui;

public class RightAnswersDecorFrame : DecorFrame
{
    #region Public static properties

    public static RightAnswersDecorFrame Current;

    #endregion

    #region Unity serialized fields

    public QuestionsManager questionsManager;

    #endregion

    #region Protected fields

    // Store original width
    private float orignWidth;

    #endregion

    protected override void Start()
    {
        base.Start();

        Current = this;
        orignWidth = frame.Size.Width;

        questionsManager.ExecuteNextQuestion += (int remainQuestionsCount) =>
        {
            // Questions neither remaining nor answered right count as wrong. For example, 10
            // total, 4 remaining and 5 right gives 1 wrong.
            int wrongAnswer = questionsManager.QuestionsCount - remainQuestionsCount - questionsManager.RightAnswers;

            setStyle(wrongAnswer, questionsManager.QuestionsCount);
        };
    }

    void setStyle(int wrongAnswer, int questionsCount)
    {
        GUIStyle red = window.Skin.FindStyle("Red");
        GUIStyle orange = window.Skin.FindStyle("Orange");
        GUIStyle green = window.Skin.FindStyle("Green");

        // 1 wrong of 10 gives 90, which is green; 3 wrong gives 70, which is orange; 6 wrong gives
        // 40, which is red.
        float val = 100 - (100f / questionsCount) * wrongAnswer;

        Debug.Log(val);

        if (val < 50)
        {
            frame.StyleName = red.name;
        }
        else if (val >= 50 && val < 75)
        {
            frame.StyleName = orange.name;
        }
        else if (val >= 75)
        {
            frame.StyleName = green.name;
        }
    }
} 
