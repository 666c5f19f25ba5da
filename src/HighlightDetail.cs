/*
 * Colors this object's renderer, or adds a hover material, while the mouse is over it. Start
 * chooses the effect from isColor and isMaterial, and isColor takes priority.
 */
using UnityEngine;
using Highlight;

[AddComponentMenu("Highlight/Detail")]
public class HighlightDetail : MonoBehaviour {
	
	public bool isMaterial = false;

	public Material hoverMaterial;
	
	private AbstractHighlight highlight;

	public bool isColor = true;
	public Color hoverColor = new Color32(255, 229, 0, 255);
		
	void Start() {
		if(isColor) {
			highlight = HighlightBuilder.createHighlightOnMainColor(hoverColor, renderer);
		}
		else if(isMaterial) {
			highlight = HighlightBuilder.createMaterialHighlight(hoverMaterial, renderer);
		}
	}
	
	private void OnMouseEnter() {
		highlight.Do();
	}
	
	private void OnMouseExit() {
		highlight.reset();
	}
}
