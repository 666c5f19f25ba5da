/*
 * Base for scene parts that switch between assembled and disassembled; subclasses animate the
 * change and record it with setState.
 */
using UnityEngine;

public abstract class AbstractElement : MonoBehaviour
{
    /// <summary>
    /// Starts as Assembled, the enum's default value.
    /// </summary>
    private State state;

    public enum State { Assembled, Disassembled };

    public abstract void assemble();
    public abstract void disassemble();

    public void setState(State state)
    {
        this.state = state;
    }

    public State getState()
    {
        return state;
    }
}
