/*
 * A right-click on the cover closes the current HardHeads and LiftDisksController, then switches
 * between assembled and disassembled. Its single clip plays forward to open and in reverse to
 * close.
 */
using UnityEngine;

/// <summary>
/// Hard cover.
/// </summary>
[AddComponentMenu("Hard disk/Cover")]
public class HardCover : AbstractElement {
	
	// Use this for initialization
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
	/// Assemble cover.
	/// </summary>
	public override void assemble() {
		setState(State.Assembled);
		// Starting at the end with negative speed replays the opening motion backward, so the
		// cover returns to its assembled pose.
		animation[animation.clip.name].normalizedTime = 1;
		animation[animation.clip.name].speed = -1;
		animation.Play();
	}
	
	/// <summary>
	/// Disassemble cover.
	/// </summary>
	public override void disassemble() {
		setState(State.Disassembled);
		animation[animation.clip.name].normalizedTime = 0;
		animation[animation.clip.name].speed = 1;
		animation.Play();
	}
}
