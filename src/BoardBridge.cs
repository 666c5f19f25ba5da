/*
 * Highlights a board bridge together with the parts it links. Hovering shows its wires, and
 * active() tints the connected renderers and turns off their own hover highlight. resetColor()
 * undoes both, using the colours saved in Start. Hover has no effect while the bridge is active or
 * while the main camera's MouseEllipseOrbit is in orbit mode. Start must run before resetColor,
 * because it builds the saved colour array.
 */
using UnityEngine;

[AddComponentMenu("Motherboard/Bridge")]
public class BoardBridge : SimpleActiveHighlight 
{
    public Color connectedElementsActiveColor;

    [SerializeField]
    private Renderer[] connectedElements;

    [SerializeField]
    private Transform[] wires;

    /// <summary>
    /// Holds one colour per entry of connectedElements at the same index, so resetColor can restore
    /// each renderer to its own starting colour.
    /// </summary>
    private Color[] connectedElementsOrignColors; 

    private bool isEnabled = true;

    protected override void Start () 
    {
        base.Start();

        connectedElementsOrignColors = new Color[connectedElements.Length];

        for (int i = 0; i < connectedElements.Length; i++)
        {
            connectedElementsOrignColors[i] = connectedElements[i].material.color;
        }

        //enable/disable highlight devise
        MouseEllipseOrbit orbitCamera =  Camera.main.GetComponent<MouseEllipseOrbit>();
        // Camera.main must carry a MouseEllipseOrbit, otherwise the subscription fails. Orbit mode
        // blocks hover and normal mode allows it again.
        orbitCamera.OrbitMode += () =>
        {
            isEnabled = false;
        };
        orbitCamera.NormalMode += () =>
        {
            isEnabled = true;
        };
    } 

    void OnMouseEnter () 
    {
        // An active bridge keeps its wires visible, so hovering must neither show nor hide them
        // until resetColor runs.
        if (isActive || !isEnabled)
        {
            return;
        }

        foreach (var wire in wires)
        {
			wire.gameObject.SetActive(true);
        }
    } 

    void OnMouseExit () 
    {
        if (isActive || !isEnabled)
        {
            return;
        }
        
        foreach (var wire in wires)
        {
			wire.gameObject.SetActive(false);
        }
    }

    public override void active()
    {
        base.active();

        foreach (var elem in connectedElements)
        {
            elem.material.color = connectedElementsActiveColor;
            
            // The connected part's own hover highlight is turned off so it cannot paint over the
            // active colour while the bridge stays active.
            if (elem.GetComponent<SimpleHoverHighlight>() != null)
            {
                elem.GetComponent<SimpleHoverHighlight>().IsEnabled = false;
            }
        }

        foreach (var wire in wires)
        {
			wire.gameObject.SetActive(true);
        }
    }

    public override void resetColor()
    {
        base.resetColor();

        // Restores colours by index, which relies on connectedElements keeping the order it had
        // when Start saved them.
        for (int i = 0; i < connectedElements.Length; i++)
        {
            connectedElements[i].material.color = connectedElementsOrignColors[i];

            if (connectedElements[i].GetComponent<SimpleHoverHighlight>() != null)
            {
                connectedElements[i].GetComponent<SimpleHoverHighlight>().IsEnabled = true;
            }
        }
        
        foreach (var wire in wires)
        {
			wire.gameObject.SetActive(false);
        }
    }
}
