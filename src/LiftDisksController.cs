/*
 * Lifts or sets down the disk stack. A left press on any bottom disk clears the work layer and
 * toggles the state, while a right press only clears it. One clip serves both directions, played
 * forward to take apart and backward to put together. Clicking the work layer spawns one
 * DiskLayerDetail copy, which reset or Close removes.
 */
using UnityEngine;

using log4net;

[AddComponentMenu("Hard disk/Lift disks")]
public class LiftDisksController : AbstractElement {

	static public LiftDisksController Current;

	private static readonly ILog log = LogManager.GetLogger(typeof(LiftDisksController));

	public DiskLayerDetail prefabDiskLayer;
	public Transform worklayerDetail;
	DiskLayerDetail diskLayer;
	
	public ButtomDisk[] disks;
	
	void Start () {
        Current = this;
		foreach(ButtomDisk bd in disks) {
			bd.LeftMouseDown += delegate {
				log.Info ("BottomDisk left mouse down");
				reset();
                if (getState() == State.Assembled)
                {
                    disassemble();
				}
				else {
					assemble();
				}
			};
			bd.RightMouseDown += delegate {
				reset();
			};
		}
	}

	public override void assemble() {	
		setState(State.Assembled);
		animation[animation.clip.name].normalizedTime = 1;
		animation[animation.clip.name].speed = -1;
		animation.Play();
	}
	
	public override void disassemble() {		
		setState(State.Disassembled);
		animation[animation.clip.name].normalizedTime = 0;
		animation[animation.clip.name].speed = 1;
		animation.Play();
    }
	
	void reset() {
		// Disables every child collider together with the renderer on the same object, so those
		// parts stop drawing and stop reacting to the mouse.
		Collider[] cols = GetComponentsInChildren<Collider>();
		foreach(Collider col in cols) {
			col.enabled = false;
			col.renderer.enabled = false;
		}
		removeWorkLayerDetail();
	}

	public void Close() {
		reset();
		if(getState() == State.Disassembled) {
			assemble();
		}
	}
	
	public void createWorkLayerDetail() {
		// Only one layer copy exists at a time; a click while one exists does nothing.
		if(diskLayer != null) {
			return;
		}
		worklayerDetail.renderer.enabled = false;
		worklayerDetail.collider.enabled = false;
		diskLayer = (DiskLayerDetail)Instantiate(prefabDiskLayer, 
			worklayerDetail.position, Quaternion.identity);
	}
	
	public void removeWorkLayerDetail() {
		if(diskLayer != null) {
			// diskLayer is not cleared here; once Unity destroys the object, its overloaded
			// equality reports null, so a new copy can be created.
			diskLayer.Destroy();
		}
	}
}
