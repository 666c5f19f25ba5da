/*
 * On wake, registers the hint window of each child DiskLayerElement with the stage and language
 * helpers. Destroy removes those hint objects first, then this object.
 */
using UnityEngine;

public class DiskLayerDetail : MonoBehaviour {

	private DiskLayerElement[] elements;
	private void Awake() {
		elements = GetComponentsInChildren<DiskLayerElement>();
		foreach(DiskLayerElement dle in elements) {
			BitStage.Current.AddControl(dle.hint);
			BitLanguage.Current.setLanguageToControlChildren(dle.hint);
		}
	}
	
	public void Destroy() {
		foreach(DiskLayerElement dle in elements) {
			Destroy(dle.hint.gameObject);
		}
		Destroy(gameObject);
	}	
}
