/*
 * Right-clicking the side panel toggles it: disassembling plays its clip forward, assembling plays
 * it backward, both at a fifth of normal speed.
 */
using UnityEngine;


[AddComponentMenu("ComputerBox/RightSide")]
public class BoxRightSide : AbstractElement
{
    // Use this for initialization
    void Start()
    {
        // Negative speed is set without Play, so nothing moves until the first toggle.
        animation[animation.clip.name].speed = -0.2f;
    }

    void OnMouseOver()
    {
        // A right click toggles the side panel by the state that assemble and disassemble record.
        if (Input.GetMouseButtonDown(1))
        {
            if (getState() == State.Assembled)
            {
                disassemble();
            }
            else
            {
                assemble();
            }
        }
    }

    public override void assemble()
    {
        setState(State.Assembled);
        // Normalized time 1 with speed -0.2 runs the clip from its end back to its start.
        animation[animation.clip.name].normalizedTime = 1;
        animation[animation.clip.name].speed = -0.2f;
        animation.Play();
    }

    public override void disassemble()
    {
        setState(State.Disassembled);
        animation[animation.clip.name].normalizedTime = 0;
        animation[animation.clip.name].speed = 0.2f;
        animation.Play();
    }
}
