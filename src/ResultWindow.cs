/*
 * Abstract base for a window that shows the final result, either from a Result or from a ready
 * percentage. Start publishes the most recently started instance as Current and fetches its
 * BitWindow.
 */
using UnityEngine;

[RequireComponent(typeof(BitWindow))]
[AddComponentMenu("QC/Result window")]
public abstract class ResultWindow : MonoBehaviour
{
    public static ResultWindow Current;

    protected BitWindow window;

    protected virtual void Start ()
    {
        Current = this;
        window = GetComponent<BitWindow> ();
    }

    public abstract void showResult (QC.Result result);
    public abstract void showResult (float procent);
}
