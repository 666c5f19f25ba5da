/*
 * Truth-table answer built from output cells, compared with the right answer cell by cell on name
 * and signal.
 */
using UnityEngine;
using QC.Answer;
[AddComponentMenu("QC/Truth table answer")]
public class TestTableTruthAnswer : MonoBehaviour, Answer
{
    [SerializeField]
    private TestOutputTT[] outputs;

    public TestOutputTT[] Outputs
    {
        get { return outputs; }
    }

    public AnswerResult result(Answer rightAnswer)
    {
        // The cast throws if rightAnswer is any other Answer type.
        return isEqual((TestTableTruthAnswer)rightAnswer);
    }

    AnswerResult isEqual(TestTableTruthAnswer tableTruth)
    {
        // Iterates over this answer's outputs, so the right answer needs at least as many. The
        // first mismatch returns Wrong, and any extra outputs in the right answer are ignored.
        for (int i = 0; i < outputs.Length; i++)
        {
            if (Outputs[i].name != tableTruth.Outputs[i].name || 
                Outputs[i].signalValue != tableTruth.Outputs[i].signalValue)
            {
                return AnswerResult.Wrong;
            }
        }

        return AnswerResult.Right;
    }
}
