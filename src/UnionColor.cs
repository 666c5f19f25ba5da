/*
 * Mixes this renderer's colour from three sliders, each replacing one channel and forcing alpha to
 * 255.
 */
using UnityEngine;
using MonitorSpace;

public class UnionColor : MonoBehaviour
{
    public RGBSlider sliderR;
    public RGBSlider sliderG;
    public RGBSlider sliderB;

    private Vector3 sliderValues = Vector3.one;

    void Start()
    {
        sliderR.ValueChanged += (float val) =>
        {
            // The cast truncates, so 200.7 becomes 200. Slider values from 0 to 255 fit in a byte.
            setR((byte)val);
        };

        sliderG.ValueChanged += (float val) =>
        {
            setG((byte)val);
        };

        sliderB.ValueChanged += (float val) =>
        {
            setB((byte)val);
        };
    }

    void setR(byte r)
    {
        // The current colour is read first so the two channels not being set are kept.
        Color32 orignColor = renderer.material.color;

        renderer.material.color = new Color32(r, orignColor.g, orignColor.b, 255);
    }

    void setG(byte g)
    {
        Color32 orignColor = renderer.material.color;

        renderer.material.color = new Color32(orignColor.r, g, orignColor.b, 255);
    }

    void setB(byte b)
    {
        Color32 orignColor = renderer.material.color;

        renderer.material.color = new Color32(orignColor.r, orignColor.g, b, 255);
    }
}
