/*
 * Adds a recording view to the engine behaviour. The record button spawns a MagnetRecord, disables
 * orbit camera control, swaps the head window for the record window and assembles the chassis; the
 * record-bit button then starts recording on it. While isMoveCamera is set, Update eases the
 * camera toward the record's camera point. Close undoes all of this and does nothing when no view
 * is open.
 */
using UnityEngine;

[AddComponentMenu("Hard disk/Heads block")]
public class HardHeads : HardEngine {

	static public HardHeads Current;
	
	public HardChassis chassis;
	public BitButton recordButton;
	public BitButton recordBitButton;
    public BitWindow recordWindow;
    public BitWindow headWindow;
    public MagnetRecord magnetRecordPrefab;

	private MagnetRecord created;
		
	private bool isMoveCamera;
	
	protected override void Start () {
		Current = this;
		base.Start ();
		
		recordButton.MouseDown += delegate {
			created = (MagnetRecord)Instantiate(magnetRecordPrefab);
			Camera.main.GetComponent<MouseEllipseOrbit>().enabled = false;
			isMoveCamera = true;
            headWindow.hide();
            recordWindow.show();
            if (chassis.getState() == AbstractElement.State.Disassembled)
            {
				chassis.assemble();
			}
		};
		
		recordBitButton.MouseDown += delegate {
			// created is assigned only by the record button, so that button must be pressed before
			// this one.
			created.startRecord();
		};
	}
	
	// Update is called once per frame
	void Update () {
		if(isMoveCamera == false) {
			return;
		}
		// Each frame covers 5 times deltaTime of the remaining distance, e.g. about 8% at 60 fps,
		// so the camera slows as it nears the target.
		Camera.main.transform.position = Vector3.Lerp(
			Camera.main.transform.position,
			created.CameraPosition,
            Time.deltaTime * 5.0f);
		Camera.main.transform.LookAt(created.transform.position);
	}

	public void Close() {
		if(isMoveCamera == false) {
			return;
		}
		isMoveCamera = false;
		Camera.main.GetComponent<MouseEllipseOrbit>().enabled = true;
		recordWindow.hide();
        headWindow.show();
		Destroy(created.gameObject);
	}
}
