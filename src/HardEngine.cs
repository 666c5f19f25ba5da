/*
 * Drives the spindle. A left click on this part closes the heads view and the lift disks,
 * assembles the moving disks if they are taken apart, shows the arrow hierarchy, plays its
 * animation and enables the spindle's spin. Any press on a moving disk calls Reset, which hides
 * the arrows and stops the spindle. Current is set by the last instance to start, subclasses
 * included.
 */
using UnityEngine;
using Highlight;

[AddComponentMenu("Hard disk/Engine")]
public class HardEngine : MonoBehaviour {

    static public HardEngine Current;

	public Transform arrow;
    public MovingDisks movingDisks;
    public LiftDisksController liftDisks;
    public Twirl spindle;

	protected virtual void Start () {
        Current = this;
		foreach (ButtomDisk bd in movingDisks.disks) {
			bd.RightMouseDown += delegate {
				Reset();
            };
            bd.LeftMouseDown += delegate
            {
                Reset();
            };
        }	
	}
		
	void OnMouseOver() {
		if(Input.GetMouseButtonDown(0)) {
			HardHeads.Current.Close();
            LiftDisksController.Current.Close();
			if(movingDisks.getState() == AbstractElement.State.Disassembled) {
				movingDisks.assemble();
			}
			activeArrow();
			arrow.animation.Play();
			spindle.enabled = true;
		}
	}
	
	void activeArrow() {
		// Passing true includes inactive objects, which is needed because deactiveArrow leaves
		// them inactive; the result also contains arrow itself.
		Transform[] arrows = arrow.GetComponentsInChildren<Transform>(true);
		foreach(Transform transArrow in arrows) {
			transArrow.gameObject.active = true;
		}
	}
	
	void deactiveArrow() {
		Transform[] arrows = arrow.GetComponentsInChildren<Transform>(true);
		foreach(Transform transArrow in arrows) {
			transArrow.gameObject.active = false;
		}
	}

    public void Reset()
    {
		deactiveArrow();
        spindle.enabled = false;
    }
}
