/*
 * A right click closes the heads view and the lift disks, then toggles the magnet between
 * assembled and disassembled. Disassembling plays the clip forward from its start; assembling
 * plays the same clip backward from its end.
 */
using UnityEngine;
using Highlight;

[AddComponentMenu("Hard disk/Magnet")]
public class HardMagnet : AbstractElement {

	void Start () {
	}

	void OnMouseOver() {
		if(Input.GetMouseButtonDown(1)) {
            HardHeads.Current.Close();
            LiftDisksController.Current.Close();
			if(getState() == State.Assembled) {
				disassemble();
			}
			else {
				assemble();
			}
		}
	}
	
	public override void assemble() {
		setState(State.Assembled);
		animation[animation.clip.name].normalizedTime = 1;
		animation[animation.clip.name].speed = -1;
		animation.Play();
	}

    public override void disassemble()
    {
		setState(State.Disassembled);
		animation[animation.clip.name].normalizedTime = 0;
		animation[animation.clip.name].speed = 1;
		animation.Play();
	}
}
