/*
 * Tints every material of this renderer with hoverColor while the mouse is over it and restores
 * the color read in Start on exit. Hover changes are skipped while the camera's orbit control is
 * in orbit mode. When isActiveHighlightExist is set, they are also skipped while the sibling
 * SimpleActiveHighlight is active. A click closes any open detail tip and clears the current
 * active detail, unless this object has its own active highlight.
 */
using UnityEngine;

[AddComponentMenu("Highlight/SimpleHover")]
public class SimpleHoverHighlight : MonoBehaviour {
	
    public Color hoverColor = new Color32(255, 229, 0, 255);
    public bool isActiveHighlightExist = false;
	
    private Color orignColor;

	private SimpleActiveHighlight activeHighlight;

	private MouseEllipseOrbit meo;
	private bool isEnabled = true;
	
	private void Start() {
		if(isActiveHighlightExist) {
			activeHighlight = GetComponent<SimpleActiveHighlight>();
		}
		// Only the main material's color is saved; OnMouseExit writes this one color to every
		// material.
		orignColor = renderer.material.color;
		
		meo = Camera.main.GetComponent<MouseEllipseOrbit>();
		meo.OrbitMode +=delegate {
			isEnabled = false;
		};
		
		meo.NormalMode +=delegate {
			isEnabled = true;
		};
	}
	
    private void OnMouseDown()
    {
        DetailTip.closeCurrentTip();
        if(SimpleActiveHighlight.Current != null && 
            GetComponent<SimpleActiveHighlight>() == null) {
            SimpleActiveHighlight.Current.resetColor();
        }
    }
	
    private void OnMouseEnter()
    {
		// isEnabled is switched by the orbit events subscribed in Start or through IsEnabled.
		if(isEnabled == false) 
			return;
		
		// An active detail keeps its active color instead of taking the hover color.
		if(activeHighlight != null && activeHighlight.isActive) {
			return;
		}
		
        Material[] list = renderer.materials;
        foreach(Material m in list) {
            m.color = hoverColor;
        }
    }	

    private void OnMouseExit()
    {
		if(isEnabled == false) 
			return;
		
		if(activeHighlight != null && activeHighlight.isActive) {
			return;
		}
	
		Material[] list = renderer.materials;
		foreach(Material m in list) {
			m.color = orignColor;
		}
    }

    public bool IsEnabled
    {
        get { return isEnabled; }
        set { isEnabled = value; }
    }
}
