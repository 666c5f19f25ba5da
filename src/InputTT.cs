/*
 * A truth-table input cell that recolors itself each time its element switches. It uses the
 * highlight color when the element's signal equals the expected value, and white otherwise. Both
 * events share one handler, because the handler rereads the current state.
 */
using UnityEngine;
using ElectronicElementSpace;

[AddComponentMenu("Logic/Truth table/Intput")]
public class InputTT : MonoBehaviour {
	[SerializeField]
	private ElectronicElement element;
	
	[SerializeField]
	private SignalValue expectedSignalValue;
	
	private Color32 highlightColor = new Color32(235, 134, 0, 255);
	
	private Color32 orignColor = Color.white;

	public ElectronicElement Element {
		get {
			return element;
		}
	}
	
	
	private void Awake () {
		element.Activation += highlightPerfomed;
		element.Deactivation += highlightPerfomed;
	}
	
	private void highlightPerfomed() {
		// Example: with expected Zero and the element Deactivated, the signal is Zero, so the cell
		// is highlighted.
		if (this.SignalValue == this.expectedSignalValue) {
			renderer.material.color = highlightColor;
		} else {
			renderer.material.color = orignColor;
		}
	}

	public SignalValue SignalValue {
		get {
			// Any state other than Deactivated counts as One.
			return element.State == ElectronicElementState.Deactivated ? SignalValue.Zero : SignalValue.One;
		}
	}
}
