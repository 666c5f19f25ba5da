/*
 * Rotates this object about Y in step with a slider's value.
 */
using UnityEngine;
using MonitorSpace;

public class LiquidCrystal : MonoBehaviour
{
    public RGBSlider slider;

    void Start()
    {
        slider.ValueChanged += (float val) =>
        {
            transform.eulerAngles = new Vector3(0, sliderValueToDegrees(val), 0);
        };
    }

    float sliderValueToDegrees(float sliderVal)
    {
        // Maps slider values 0..255 onto 0..90 degrees; for example, 127.5 gives 45 degrees.
        float coef = 90f / 255;

        return sliderVal * coef;
    }
}
