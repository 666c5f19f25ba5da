/*
 * Moves a cell steadily along world x and destroys it once its x reaches the destroy point.
 * Entering trigger colliders with the creation or charge place names raises StartNextCreation or
 * InitCharge, which MagnetRecord uses to chain cells.
 */
using UnityEngine;

public class RecordCell : MonoBehaviour {

	public event StartNextCreationEventHandler StartNextCreation;
	public event InitChargeEventHandler InitCharge;
	
	private Vector3 destroyCellPosition;
	public Vector3 DestroyCellPosition {
		set { destroyCellPosition = value; }
	}
	
	public float speed = 5;
	
	protected virtual void RaiseStartCreation() 
		{ if(StartNextCreation != null) StartNextCreation(); }
	
	protected virtual void RaiseInitCharge(RecordCell recordCell) 
		{ if(InitCharge != null) InitCharge(recordCell); }
	
	void Update () {
		// speed is divided by 100, so the default of 5 moves 0.05 units per second.
		transform.position += Vector3.right * Time.deltaTime / 100.0f * speed;
	}
	
	void LateUpdate() {
		// Checking in LateUpdate tests the position after this frame's move.
		if(transform.position.x >= destroyCellPosition.x) {
			Destroy(gameObject);
		}
	}

	void OnTriggerEnter(Collider other) {
		if(other.name.Equals("RecordCreationPlace")) {
			RaiseStartCreation();
		}
		if(other.name.Equals("RecordChargePlace")) {
			RaiseInitCharge(this);
		}
	}
}
