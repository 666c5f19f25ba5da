/*
 * Abstract component through which QuestionsManager shows and saves the final result.
 */
using UnityEngine;
using QC;

namespace QC.Adapter
{
    public abstract class QCAdapter : MonoBehaviour
    {
        public abstract void showResults(Result result);
        public abstract void saveResults();
    }
}
