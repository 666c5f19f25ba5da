/*
 * Clickable truth-table output cell. A click toggles signalValue between One and Zero and swaps in
 * the matching material. Hovering tints the cell orange, and leaving sets it to white.
 */
using UnityEngine;

[AddComponentMenu("QC/Output")]
public class TestOutputTT : MonoBehaviour
{
    public SignalValue signalValue;
    

    [SerializeField]
    private Material one;
    [SerializeField]
    private Material zero;

    private Color32 highlightColor = new Color32(235, 134, 0, 255);
    private Color32 orignColor = Color.white;

    void OnMouseEnter()
    {
        renderer.material.color = highlightColor;
    }

    void OnMouseExit()
    {
        // Exit always sets white rather than the colour the current material had before hover.
        renderer.material.color = orignColor;
    }

    void OnMouseDown()
    {
        if (signalValue == SignalValue.One)
        {
            setZeroValue();
        }
        else
        {
            setOneValue();
        }
    }

    void setOneValue()
    {
        signalValue = SignalValue.One;

        renderer.material = one;
    }

    void setZeroValue()
    {
        signalValue = SignalValue.Zero;

        renderer.material =  zero;
    }
}
