/*
 * Tracks one active detail through the static Current. A click colors this object with
 * activeColor, resets whichever detail was Current, and makes this object Current. resetColor
 * restores the color saved at Start and raises ResetColor for listeners.
 */
using UnityEngine;

[AddComponentMenu("Highlight/SimpleActive")]
public class SimpleActiveHighlight : MonoBehaviour {

	static public SimpleActiveHighlight Current;
	
	[HideInInspector()]
	public bool isActive = false;	
	private Color orignColor;
	public Color activeColor = new Color32(150, 200, 240, 255);
		
	public event ResetColorEventHandler ResetColor;
	public delegate void ResetColorEventHandler();
	
    protected virtual void Start()
    {
		orignColor = renderer.material.color;
    }

	private void OnMouseDown() {
		active ();
	}
	
	public virtual void active() {
		// reset previous active detail
		if(Current != null)  {
			// If this object is already Current, it is reset and then recolored, which still
			// raises ResetColor.
			Current.resetColor();
		}
		// set this detail as current
		Current = this;
		// ... and color it
		isActive = true;		
        renderer.material.color = activeColor;
	}
	
	/// <summary>
	/// resetColor leaves Current pointing at this object.
	/// </summary>
	public virtual void resetColor() {
        renderer.material.color = orignColor;
        isActive = false;
		RaiseResetColor();
	}
	
	protected virtual void RaiseResetColor() 
		{ if(ResetColor != null) ResetColor(); }
}
