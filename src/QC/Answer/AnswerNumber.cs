/*
 * An answer given as one of the AnswerNumberType values. It is built from the enum or from an int,
 * and counts as right when it equals the expected answer's value.
 */
#region Using directives

using UnityEngine;

#endregion

namespace QC.Answer
{
    public class AnswerNumber : Answer
    {
        private AnswerNumberType enumNumber;

        public AnswerNumber(AnswerNumberType numberType)
        {
            this.enumNumber = numberType;
        }

        public AnswerNumber(int number)
        {
            // Maps 1 to One up to 4 to Four. Any other number matches no case and leaves
            // enumNumber at the enum's default value.
            switch (number)
            {
                case 1:
                    this.enumNumber = AnswerNumberType.One;
                    break;
                case 2:
                    this.enumNumber = AnswerNumberType.Two;
                    break;
                case 3:
                    this.enumNumber = AnswerNumberType.Three;
                    break;
                case 4:
                    this.enumNumber = AnswerNumberType.Four;
                    break;
            }
        }

        public AnswerResult result(Answer rightAnswer)
        {
            // rightAnswer must be an AnswerNumber, or the cast throws InvalidCastException.
            if (this.enumNumber == ((AnswerNumber)rightAnswer).Number)
                return AnswerResult.Right;

            return AnswerResult.Wrong;
        }

        public AnswerNumberType Number
        {
            get { return enumNumber; }
            set { enumNumber = value; }
        }
    }
}
