/*
 * A click here asks the lift controller to spawn its single work layer copy.
 */
using UnityEngine;

public class WorkLayerDetail : MonoBehaviour {

	public LiftDisksController liftDisksController;

    void OnMouseDown()
    {
		liftDisksController.createWorkLayerDetail();
	}
}
