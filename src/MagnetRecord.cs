/*
 * Runs a stream of record cells for the recording view. Start spawns the first cell at the
 * creation point, and each cell that reaches the creation trigger makes this object spawn the
 * next. The cell that reaches the charge trigger becomes the one startRecord animates together
 * with this object's own animation. Positions are stored in local space and exposed in world
 * space, so they move with the object.
 */
using UnityEngine;
using log4net;

public class MagnetRecord : MonoBehaviour {

	private static readonly ILog log = LogManager.GetLogger(typeof(MagnetRecord));
		
	public RecordCell recordCellPrefab;
	public Transform creationPlace;
	public Transform chargePlace;

	[SerializeField()]
	private Vector3 creationCellPosition;
	[SerializeField()]
	private Vector3 destroyCellPosition;
	[SerializeField()]
	private Vector3 cameraPosition;
	
	private RecordCell movingRecordCell;
	private RecordCell animRecordCell;

    public Vector3 CameraPosition
    {
        // For example, a stored (0, 1, -2) on an object at (10, 0, 0), with no rotation or scale,
        // reads as (10, 1, -2).
        get { return transform.TransformPoint(cameraPosition); }
        set { cameraPosition = transform.InverseTransformPoint(value); }
    }

    public Vector3 CreationCellPosition
    {
        get { return transform.TransformPoint(creationCellPosition); }
        set { creationCellPosition = transform.InverseTransformPoint(value); }
    }

    public Vector3 DestroyCellPosition
    {
        get { return transform.TransformPoint(destroyCellPosition); }
        set { destroyCellPosition = transform.InverseTransformPoint(value); }
    }

    public RecordCell AnimRecordCell
    {
        get { return animRecordCell; }
        set { animRecordCell = value; }
    }

	void Start () {
        createRecordCell();
	}
	
	public RecordCell createRecordCell() {
		movingRecordCell = Instantiate(recordCellPrefab, CreationCellPosition, recordCellPrefab.transform.rotation)as RecordCell;
		movingRecordCell.DestroyCellPosition = DestroyCellPosition;
		// Parenting after Instantiate keeps the world position just set; the cell then moves along
		// world x.
		movingRecordCell.transform.parent = transform;
		
		log.Info ("Record cell was created in position " + CreationCellPosition);
		
		movingRecordCell.StartNextCreation +=delegate {
			createRecordCell();
		};
		
		movingRecordCell.InitCharge += delegate(RecordCell recordCell) {
			// Each hit on the charge trigger replaces the previous cell, so startRecord plays the
			// latest one.
			animRecordCell = recordCell;
		};
		return movingRecordCell;
	}

    public void startRecord()
    {
        if(animRecordCell != null) {
			animRecordCell.animation.Play();
		}
		animation.Play();
	}
}
