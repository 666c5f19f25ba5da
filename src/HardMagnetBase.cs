/*
 * A right click on the base toggles the linked magnet, just as a right click on the magnet does,
 * after closing the heads view and the lift disks.
 */
using UnityEngine;

[AddComponentMenu("Hard disk/Magnet base")]
public class HardMagnetBase : MonoBehaviour {

	public HardMagnet magnet;
	
    void OnMouseOver()
    {
		if(Input.GetMouseButtonDown(1)) {
            HardHeads.Current.Close();
            LiftDisksController.Current.Close();
			if(magnet.getState() == AbstractElement.State.Assembled) {
				magnet.disassemble();
			}
			else {
				magnet.assemble();
			}
		}
	}
}
