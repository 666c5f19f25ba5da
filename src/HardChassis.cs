/*
 * On a right-click, the chassis closes the current HardHeads and LiftDisksController, then flips
 * its recorded state and animates to match. One clip plays forward to disassemble and backward to
 * assemble.
 */
using UnityEngine;

/// <summary>
/// Hard chassis.
/// </summary>
[AddComponentMenu("Hard disk/Chassis")]
public class HardChassis : AbstractElement {	

	// Use this for initialization
	void Start () {
	
	}
	
	private void OnMouseOver ()
	{
		if (Input.GetMouseButtonDown(1)) {
			HardHeads.Current.Close();
			LiftDisksController.Current.Close();
			// The state is checked before the call, so each click reverses whatever state the last
			// click set.
			if (getState() == State.Assembled) {
				disassemble();
			} else {
				assemble();
			}
		}
	}
	
	/// <summary>
	/// Assemble chassis.
	/// </summary>
	public override void assemble() {
		setState(State.Assembled);
		animation[animation.clip.name].normalizedTime = 1;
		animation[animation.clip.name].speed = -1;
		animation.Play();
	}
	
	/// <summary>
	/// Disassemble chassis.
	/// </summary>
	public override void disassemble() {
		setState(State.Disassembled);
		animation[animation.clip.name].normalizedTime = 0;
		animation[animation.clip.name].speed = 1;
		animation.Play();
	}
}
