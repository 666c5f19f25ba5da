/*
 * Shrinks a frame's width in proportion to the questions still remaining, each time
 * QuestionsManager moves on to the next question. The full width is captured at Start, and the
 * latest instance is published as Current.
 */
using UnityEngine;
using Zenmelix.Unity.Gui;

public class QuestionsCountDecorFrame : DecorFrame
{
    #region Public static properties

    public static QuestionsCountDecorFrame Current;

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

        questionsManager.ExecuteNextQuestion += remainQuestionsCount =>
        {
            setWidth(remainQuestionsCount, questionsManager.QuestionsCount);
        };
    }

    public float setWidth(int remainQuestionsCount, int questionsCount)
    {
        // Casting to float avoids integer division. For example, 3 of 10 remaining with orignWidth
        // 200 gives a width of 60.
        float width = (float)remainQuestionsCount / questionsCount * orignWidth;

        frame.Size = new Size(width, frame.Size.Height);

        return width;
    }
} 
