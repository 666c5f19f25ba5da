/*
 * Shows a hint window and highlights this part while the mouse is over it, and enables extra
 * renderers that stay hidden otherwise. The hint follows the cursor on each frame of hovering.
 */
using UnityEngine;
using Highlight;

public class DiskLayerElement : MonoBehaviour {

	public Color hoverColor = Color.yellow;
	public BitWindow hint;
	public Renderer[] unvisibleElements;
	private AbstractHighlight highlight;
	
	void Start() {
		// The color effect reads the renderer's current color here, and reset later restores that
		// color.
		highlight = new HighlightOnMainColor(hoverColor, renderer);
	}
	
	private void moveHint() {
		Vector2 pos = Input.mousePosition;
		hint.Location = new Zenmelix.Unity.Gui.Point(
			pos.x + 5, 
			Screen.height - pos.y - hint.Size.Height - 5);
	}
	
	private void OnMouseEnter() {
		hint.show();
		highlight.Do();
		foreach(Renderer r in unvisibleElements) {
			r.enabled = true;
		}
	}
	
	private void OnMouseExit() {
		hint.hide();
		highlight.reset();
		foreach(Renderer r in unvisibleElements) {
			r.enabled = false;
		}
	}
	
	private void OnMouseOver() {
		// Centers the hint on the cursor and puts its bottom edge at the cursor, flipping y
		// because mouse coordinates start at the bottom while GUI ones start at the top. E.g.
		// mouse (400, 100), screen height 600, hint 80x40 gives (360, 460).
		hint.Location = new Zenmelix.Unity.Gui.Point(
			Input.mousePosition.x - hint.Size.Width * 0.5f,
			Screen.height - Input.mousePosition.y - hint.Size.Height);
	}
}
