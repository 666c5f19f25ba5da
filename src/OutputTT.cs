/*
 * A truth-table output row that is highlighted only when both watched inputs show their expected
 * signals, and white otherwise. It subscribes to activation and deactivation of both inputs'
 * elements, so any change to either input re-evaluates the pair.
 */
using UnityEngine;

[AddComponentMenu("Logic/Truth table/Output")]
public class OutputTT : MonoBehaviour {
	
	[SerializeField]
	private InputTT input1;
	
	[SerializeField]
	private InputTT input2;
	
	[SerializeField]
	private SignalValue expectedSignalValue1;
	
	[SerializeField]
	private SignalValue expectedSignalValue2;
	
	
	private Color32 highlightColor = new Color32(235, 134, 0, 255);
	
	private Color32 orignColor = Color.white;
	
	private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(OutputTT));

	private void Awake () {
		input1.Element.Activation += action;
		input2.Element.Activation += action;
		input1.Element.Deactivation += action;
		input2.Element.Deactivation += action;
	}
	
	private void action() {
		// Example: expecting One and Zero, input1 Activated with input2 Deactivated highlights the
		// row; flipping either input resets it.
		if (input1.SignalValue == expectedSignalValue1 && input2.SignalValue == expectedSignalValue2) {
			highlightPerfomed();
		} else {
			resetHighlight();
		}
	}
	
	private void highlightPerfomed() {
		renderer.material.color = highlightColor;
	}

	private void resetHighlight() {
		renderer.material.color = orignColor;
	}

}
