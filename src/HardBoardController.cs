/*
 * Toggles the board between assembled and disassembled on a right-click, after first closing the
 * current HardHeads and LiftDisksController. Disassembling plays the clip forward from its start,
 * and assembling plays the same clip backward from its end.
 */
using UnityEngine;

/// <summary>
/// Hard board controller.
/// </summary>
[AddComponentMenu("Hard disk/Board controller")]
public class HardBoardController : AbstractElement {

	void Start () {
	
	}
	
	private void OnMouseOver ()
	{
		if (Input.GetMouseButtonDown(1)) {
			HardHeads.Current.Close();
			LiftDisksController.Current.Close();
			if (getState() == State.Assembled) {
				disassemble();
			} else {
				assemble();
			}
		}
	}
	
	/// <summary>
	/// Assemble board.
	/// </summary>
	public override void assemble() {
		setState(State.Assembled);
		animation[animation.clip.name].normalizedTime = 1;
		// A speed of -1 from normalizedTime 1 runs the clip in reverse, so a single clip serves
		// both directions.
		animation[animation.clip.name].speed = -1;
		animation.Play();
	}
	
	/// <summary>
	/// Disassemble board.
	/// </summary>
	public override void disassemble() {
		setState(State.Disassembled);
		animation[animation.clip.name].normalizedTime = 0;
		animation[animation.clip.name].speed = 1;
		animation.Play();
	}
}
