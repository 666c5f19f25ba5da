/*
 * Sets this renderer's material alpha from a slider value and keeps the material's RGB channels.
 */
using UnityEngine;
using MonitorSpace;

public class RGBFilter : MonoBehaviour 
{
    public RGBSlider slider;

    public float orignAlphaChannalValue = 100;

    public float endAlphaChannalValue = 255;

	void Start () 
    {
        slider.ValueChanged += (float val) =>
        {
            setAlphaChannal(sliderValueToAlphaChannal(val));
        };
	}

    void setAlphaChannal(float alphaChannalValue)
    {
        // Converting to Color32 lets the RGB channels be copied unchanged as bytes beside the new
        // alpha.
        Color32 orignColor = renderer.material.color;

        renderer.material.color = new Color32(orignColor.r, 
                                              orignColor.g, 
                                              orignColor.b, 
                                              (byte)Mathf.Floor(alphaChannalValue));
    }

    float sliderValueToAlphaChannal(float sliderVal)
    {
        // With the defaults, slider 0 gives 100, slider 255 gives 255, and slider 127.5 gives
        // 177.5, which is floored to 177.
        float coef = (endAlphaChannalValue - orignAlphaChannalValue) / endAlphaChannalValue;
        return sliderVal * coef + orignAlphaChannalValue;
    }
}
