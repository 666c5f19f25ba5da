/*
 * Base for a single question shown in a BitWindow. Starting shows the window and marks it as
 * asked. Scoring compares the user's answer with the right one and tells QuestionsManager on
 * success. Ending hides the window, drops it from the manager's list and asks for the next
 * question.
 */
using UnityEngine;
using log4net;
using QC.Answer;

public class QuestionWindow : MonoBehaviour
{
    private static readonly ILog log = LogManager.GetLogger(typeof(QuestionWindow));
    
    protected BitWindow window;
    
    protected bool isAsked;
    
    protected Answer userAnswer;
    protected Answer rightAnswer;

    /// <summary>
    /// window stays null until this runs, so startQuestion needs Start to have run first.
    /// </summary>
    protected virtual void Start()
    {
        window = GetComponent<BitWindow>();
    }

    public virtual void startQuestion()
    {
        window.show();
        IsAsked = true;
    }
    
    public virtual void endQuestion()
    {       
        window.hide();

        // Removing first stops executeNextQuestion from picking this window again, and lets an
        // empty list end the quiz.
        QuestionsManager.Current.removeQuestionWindow(this);
        QuestionsManager.Current.executeNextQuestion();
    }

    public void calcAnswer()
    {
        // userAnswer must be set. The concrete Answer decides the match, with rightAnswer passed
        // as the expected value.
        if (userAnswer.result(rightAnswer) == AnswerResult.Right)
        {
            QuestionsManager.Current.plusRightAnswer();
            log.Debug("Right answer");
        }
        else
            log.Debug("Wrong answer");
    }

    public bool IsAsked
    {
        get { return isAsked; }
        set { isAsked = value; }
    }

    public Answer UserAnswer
    {
        get { return userAnswer; }
        set { userAnswer = value; }
    }

    public Answer RightAnswer
    {
        get { return rightAnswer; }
        set { rightAnswer = value; }
    }
}
