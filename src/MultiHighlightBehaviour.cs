/*
 * Feeds mouse enter and exit into a MultiHighlight that Awake sets up with this renderer.
 * OnMouseDown is virtual and empty here.
 */
using UnityEngine;

public class MultiHighlightBehaviour : MonoBehaviour {

	[HideInInspector()]
	public Highlight.MultiHighlight multiHighlight;
	
	private void Awake() {
		multiHighlight.init(renderer);
	}
	
	protected virtual void OnMouseEnter() {
		multiHighlight.Hover();
	}
	
	protected virtual void OnMouseExit() {
		multiHighlight.ResetHoverColor();
	}

	protected virtual void OnMouseDown() {
	}
}
