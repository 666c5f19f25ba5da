/*
 * Turns mouse presses over this object into two events: on a left or right press it first closes
 * the heads recording view through HardHeads.Current, then raises LeftMouseDown or RightMouseDown
 * for any subscribers.
 */
using UnityEngine;

public class ButtomDisk : MonoBehaviour {

	public event LeftMouseDownEventHandler LeftMouseDown;
	
	public  delegate void LeftMouseDownEventHandler();
	
	public event RightMouseDownEventHandler RightMouseDown;
	
	public  delegate void RightMouseDownEventHandler();

	void OnMouseOver() {
		if(Input.GetMouseButtonDown(0)) {
			HardHeads.Current.Close();
			RaiseLeftMouseDown();
		}
		if(Input.GetMouseButtonDown(1)) {
			HardHeads.Current.Close();
			RaiseRightMouseDown();
		}
	}
	
	protected virtual void RaiseLeftMouseDown() 
		{ if(LeftMouseDown != null) LeftMouseDown(); }
	
	protected virtual void RaiseRightMouseDown() 
		{ if(RightMouseDown != null) RightMouseDown(); }
}
