/*
 * Shows a small tip above the pointer while hovering, and turns it off while the main camera's
 * orbit script is in orbit mode.
 */
using UnityEngine;
using Zenmelix.Unity.Gui;

[AddComponentMenu("GUI Scripts/Mini tip")]
public class MiniTip : MonoBehaviour
{
    public BitWindow miniTip;
    public Vector2 offset = Vector2.zero;
    private bool isEnabled = true;

    void Start()
    {
        // Any failure, such as a missing main camera or orbit script, is swallowed and the tip
        // stays enabled.
        try
        {
            var mouseEllipse = Camera.main.GetComponent<MouseEllipseOrbit>();
            mouseEllipse.OrbitMode += delegate { isEnabled = false; };
            mouseEllipse.NormalMode += delegate { isEnabled = true; };
        }
        catch
        {
            
        }
    }

    void OnMouseEnter()
    {
        if (isEnabled)
        {
            miniTip.show();
        }
    }

    void OnMouseExit()
    {
        // Hides even when disabled, so a tip shown before orbit mode began still closes.
        miniTip.hide();
    }

    void OnMouseOver()
    {
        if(!isEnabled)
            return;

        // GUI y runs from the top while the mouse's y runs from the bottom. Example: screen height
        // 600, mouse y 100, tip height 40 and offset zero give y 460, so the tip's bottom edge
        // sits on the pointer, centred horizontally.
        miniTip.Location =
            new Zenmelix.Unity.Gui.Point(
                Input.mousePosition.x - miniTip.Size.Width * 0.5f + offset.x, 
                Screen.height - Input.mousePosition.y - miniTip.Size.Height - offset.y);
    }
}
