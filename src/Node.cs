/*
 * A junction that lights up when any of its input wires is active. Each input's activation or
 * deactivation re-evaluates all inputs, then sets the matching material and switches every output
 * wire on or off accordingly.
 */
using UnityEngine;

public class Node : MonoBehaviour
{
    public Wire[] inputs;

    public Wire[] outputs;


    public Material tokMaterial;
    public Material defaultMaterial;


    private void Awake()
    {
        foreach (var element in inputs)
        {
            // Both events run the same full check, because one input turning off can leave another
            // input still active.
            element.Activation += delegate
                                     {
                                         if(calcActivate()) turnOn(); else turnOff();
                                     };

            element.Deactivation += delegate
                                        {
                                            if(calcActivate()) turnOn(); else turnOff();
                                        };
        }


    }


    bool calcActivate()
    {
        foreach (var element in inputs)
        {
            if (element.StateToBool()) return true;
        }

        return false;
    }

    void turnOn()
    {
        renderer.material = tokMaterial;
        foreach (var output in outputs)
        {
            output.turnOn();
        };
    }

    void turnOff()
    {
        renderer.material = defaultMaterial;
        foreach (var output in outputs)
        {
            output.turnOff();
        };
    }
}
