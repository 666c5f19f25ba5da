/*
 * A wire whose look follows its state. On swaps in the current material and off swaps in the
 * default one, and while the wire is not deactivated its texture scrolls each frame to show flow.
 */
using UnityEngine;
using ElectronicElementSpace;

public class Wire : ElectronicElement
{
    public Vector2 tokSpeed = new Vector2 (5.0f, 0.0f);
    public Material tokMaterial;
    public Material defaultMaterial;
    private Vector2 offset;

    public override void turnOn ()
    {
        base.turnOn ();
        renderer.material = tokMaterial;
        // Tiling along x follows the absolute length along x, so a scale of -3 gives tiling 3 and
        // the pattern repeats three times.
        renderer.material.SetTextureScale("_MainTex", 
                                          new Vector2(Mathf.Abs(transform.localScale.x), 1.0f));
    }

    public override void turnOff ()
    {
        base.turnOff ();
        renderer.material = defaultMaterial;
        renderer.material.SetTextureScale("_MainTex", 
                                          new Vector2(Mathf.Abs(transform.localScale.x), 1.0f));
    }

    void Update ()
    {
        // offset keeps its value while the wire is off, so the flow resumes from where it stopped.
        if (State == ElectronicElementState.Deactivated)
            return;

        offset += Time.deltaTime * tokSpeed;
        renderer.material.SetTextureOffset("_MainTex", offset);
    }
}
