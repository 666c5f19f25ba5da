/*
 * A question answered by pressing one of several numbered buttons. Start turns the inspector's
 * right number into the expected answer and wires each button to this window. Starting the
 * question registers the window and disables the scene answer objects. A button press records its
 * number, scores it and ends the question.
 */
using System;
using Zenmelix.Unity.Gui;
using UnityEngine;
using log4net;
using QC.Answer;

public class TestQuestionWindow : QuestionWindow
{
    private static readonly ILog log = LogManager.GetLogger(typeof(QuestionsManager));

    public AnswerNumberType rightAnswerNumber;
    public ButtonController[] buttonControllers;

    protected override void Start()
    {
        base.Start();
        rightAnswer = new AnswerNumber(rightAnswerNumber);

        foreach (ButtonController bc in buttonControllers)
        {
            bc.init(this);
        }
    }

    public override void startQuestion()
    {
        base.startQuestion();
        
        QuestionsManager.Current.currentQuestionWindow = this;
        // Turns off the colliders of the scene answer objects, so a click there can't set
        // UserAnswer for this question.
        QuestionsManager.Current.deactivateSceneAnswerObjects();
    }


    public override void endQuestion()
    {
        base.endQuestion();
    }

    [System.Serializable]
    public class ButtonController
    {
        public AnswerNumberType number;
        public BitButton button;

        private TestQuestionWindow tqw;

        public void init(TestQuestionWindow tqw)
        {
            this.tqw = tqw;

            // init must run only once per window. Each call adds another handler, so a second call
            // would score the same click twice.
            button.MouseClick += new Zenmelix.Unity.Gui.MouseClickEventHandler(button_MouseClick);
        }

        void button_MouseClick(object sender, MouseEventArgs e)
        {
            // Example: a button with number Two, when rightAnswerNumber is Two, counts as right.
            tqw.UserAnswer = new AnswerNumber(number);
            tqw.calcAnswer();

            tqw.endQuestion();
        }
    }
}
