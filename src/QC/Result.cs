/*
 * Holds the score of a finished quiz and turns it into a mark, points or a percentage.
 */
using UnityEngine;

namespace QC
{
    public class Result
    {
        private int countRightAnswers;
        
        private int countQuestions;
        
        public Result (int countRightAnswers, int countQuestions)
        {
            this.countRightAnswers = countRightAnswers;
            this.countQuestions = countQuestions;
        }
        
        public float calcMark ()
        {
            float result = 0;

            // The checks run in order, and a later match overwrites result. With zero questions,
            // the first check gives 5 but the last (0 <= 0) then gives 2.
            if (countRightAnswers == countQuestions)
                result = 5;
            
            // With 10 questions: 10 right gives 5, 9 gives 4, 7 or 8 gives 3, 6 or below gives 2.
            if (countRightAnswers > countQuestions * 0.8f && countRightAnswers < countQuestions)
                result = 4;
            
            if (countRightAnswers > countQuestions * 0.6f && countRightAnswers <= countQuestions * 0.8f)
                result = 3;

            if (countRightAnswers <= countQuestions * 0.6f)
                result = 2;
            
            return result;
        }
        
        public float calcBall (float maxBalls)
        {
            // Scales the share of right answers by maxBalls: 7 of 10 with maxBalls 20 gives 14.
            return (float)countRightAnswers / countQuestions * maxBalls;
        }

        public float calcProcent ()
        {
            // Rounds to the nearest whole percent but returns a float: 2 of 3 gives 66.67, so 67.
            return Mathf.RoundToInt((float)countRightAnswers / countQuestions * 100f);
        }
    }
}
