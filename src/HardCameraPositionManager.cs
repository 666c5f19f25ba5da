using UnityEngine;

/// <summary>
/// Manager camera rotation.
/// </summary>
[AddComponentMenu("Hard disk/Camera position manager")]
public class HardCameraPositionManager : MonoBehaviour {
	
	/// <summary>
	/// The position of the camera target.
	/// </summary>
	[SerializeField]
	private Vector3 targetPosition;
	
	/// <summary>
	/// Gets or sets the target position.
	/// </summary>
	/// <value>
	/// The target position.
	/// </value>
	public Vector3 TargetPosition {
		get {
			// Stored in local space so the target follows this object when it moves.
			return this.transform.TransformPoint(targetPosition);
		}
		set {
			targetPosition = this.transform.InverseTransformPoint(value);
		}
	}
	
	private MouseEllipseOrbit cameraOrbit;

	// Use this for initialization
	void Start () {
		cameraOrbit = Camera.main.GetComponent<MouseEllipseOrbit>();
	}
	
	private void OnMouseOver ()
	{
		// Left click closes heads and disk lift and retargets the camera here.
		if (Input.GetMouseButtonDown(0)) {
			HardHeads.Current.Close();
			LiftDisksController.Current.Close();
			cameraOrbit.NewTargetPosition = TargetPosition;
		}
	}
}
