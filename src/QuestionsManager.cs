/*
 * Runs the quiz. Awake publishes the instance through the static Current, gathers every
 * QuestionWindow and AnswerObject in the scene, and fixes the question total. Questions then start
 * one at a time in random order. Each window removes itself and calls executeNextQuestion when it
 * ends; once none remain, the result is built from the right-answer count and handed to the
 * required QCAdapter. Events report each right answer, and the number of questions left before
 * each pick. The scene answer objects can be switched on or off as a group to suit the current
 * question type.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using QC.Adapter;

[RequireComponent(typeof(QCAdapter))]
[AddComponentMenu("QC/Questions manager")]
public class QuestionsManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, and every question window and AnswerObject reaches the manager through it. A
    /// second manager's Awake would overwrite it.
    /// </summary>
    public static QuestionsManager Current;

    /// <summary>
    /// Set by the window being asked; AnswerObject clicks write their choice into it.
    /// </summary>
    public QuestionWindow currentQuestionWindow;

    protected int countRightAnswers;
    
    private int questionsCount;
    
    private QCAdapter adapter;

    protected List<QuestionWindow> questionWindows = new List<QuestionWindow>();
    protected List<AnswerObject> sceneAnswerObjects = new List<AnswerObject>();
    protected bool isActiveAnswerObjects = true;

    public delegate void PlusRightAnswerEventhandler(int rightAnswers);

    public event PlusRightAnswerEventhandler PlusRightAnswer;

    public delegate void ExecuteNextQuestionEventHandler(int remainQuestionsCount);

    public event ExecuteNextQuestionEventHandler ExecuteNextQuestion;

    protected virtual void Awake()
    {
        Current = this;

        adapter = GetComponent<QCAdapter>();

        // The search also finds subclasses, so every kind of question window in the scene joins
        // the list.
        questionWindows = new List<QuestionWindow> (FindSceneObjectsOfType (typeof(QuestionWindow)) as QuestionWindow[]);
        // Fixed here, so windows added later with addQuestionWindow don't change the total used
        // for the result.
        questionsCount = questionWindows.Count;
        
        sceneAnswerObjects = new List<AnswerObject>(FindSceneObjectsOfType (typeof(AnswerObject)) as AnswerObject[]);
    }

    protected virtual IEnumerator Start()
    {
        // The first question waits a frame, so every window's Start has set up its BitWindow first.
        yield return null;
        executeNextQuestion();
    }

    public void executeNextQuestion()
    {
        // Raised before the pick, with the count still including the question about to start; 0
        // means the results come next.
        RaiseExecuteNextQuestion(questionWindows.Count);
        
        if (questionWindows.Count == 0)
        {
            // Example: 7 right answers out of 10 windows gives Result(7, 10).
            showResults(new QC.Result(countRightAnswers, questionsCount));
        }
        else
        {
            // The upper bound is exclusive for ints, so i is always a valid index. The window
            // stays in the list until its endQuestion removes it.
            int i = Random.Range(0, questionWindows.Count);
            questionWindows[i].startQuestion();
        }
    }
    
    public void plusRightAnswer()
    {
        countRightAnswers++;
        // Listeners get the new running total, for example 3 after the third right answer.
        RaisePlusRightAnswer(countRightAnswers);
    }
    
    public void showResults(QC.Result result)
    {
        adapter.showResults(result);
    }
    
    public void saveResults()
    {
        adapter.saveResults();
    }
    
    public void activateSceneAnswerObjects()
    {
        foreach (AnswerObject o in sceneAnswerObjects)
        {
            o.activate();
        }
        
        isActiveAnswerObjects = true;
    }

    public void deactivateSceneAnswerObjects()
    {
        foreach (AnswerObject o in sceneAnswerObjects)
        {
            o.deactivate();
        }

        isActiveAnswerObjects = false;
    }
    
    public void addQuestionWindow(QuestionWindow questionWindow)
    {
        questionWindows.Add(questionWindow);
    }
    
    public int getQuestionWindowsCount()
    {
        return questionWindows.Count;
    }
    
    public void removeQuestionWindow(QuestionWindow questionWindow)
    {
        questionWindows.Remove(questionWindow);
    }

    protected virtual void RaisePlusRightAnswer (int rightAnswers)
    {
        if (PlusRightAnswer != null) {
            PlusRightAnswer (rightAnswers);
        }
    }

    protected virtual void RaiseExecuteNextQuestion (int remainQuestionsCount)
    {
        if (ExecuteNextQuestion != null) {
            ExecuteNextQuestion (remainQuestionsCount);
        }
    }

    #region Properties

    public int QuestionsCount
    {
        get
        {
            return questionsCount;
        }
    }

    public int RightAnswers
    {
        get
        {
            return countRightAnswers;
        }
    }

    #endregion
}
