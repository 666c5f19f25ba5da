/*
 * Arrow indicator whose material color moves from its starting color toward endColor by a
 * coefficient.
 */
using System;
using UnityEngine;

[Serializable]
public class Arrow
{
    public Renderer renderer;
    private Color orignColor;
    private Color diffColor;
    public Color endColor = Color.green;

    public void init()
    {
        orignColor = renderer.material.color;
        diffColor = endColor - orignColor;
    }

    public void changeColor(float koeff)
    {
        // init must run first; koeff 0 gives the start color, 1 gives endColor, 0.5 lands halfway.
        Color delta = diffColor * koeff;
        renderer.material.color = orignColor + delta;
    }

    public void resetColor()
    {
        renderer.material.color = orignColor;
    }

    public void show()
    {
        renderer.enabled = true;
    }

    public void hide()
    {
        // Resetting before disabling makes the arrow reappear in its start color.
        resetColor();
        renderer.enabled = false;
    }
}
