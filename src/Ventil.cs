/*
 * Logic gates over wires. Each gate listens to all its input wires and, on any change, computes a
 * value from their states, inverts it if asked, and switches the output wire. Subclasses supply
 * only the combining rule, so AND with invert acts as NAND and OR with invert as NOR.
 */
using UnityEngine;
using ElectronicElementSpace;

public abstract class Ventil : MonoBehaviour
{
    [SerializeField]
    private bool invert;

    public Wire[] inputWires;
    public Wire outputWire;

    void Awake()
    {
        foreach (Wire w in inputWires) {
            w.Activation += calcOutput;
            w.Deactivation += calcOutput;
        }
    }

    private void calcOutput()
    {
        bool result = calcOutputValue();

        // Example: VentilAND with both inputs on gives true, which invert turns into false, so the
        // output wire is turned off.
        if (invert)
            result = !result;

        if (result)
            outputWire.turnOn();
        else
            outputWire.turnOff ();
    }
    
    protected abstract bool calcOutputValue();
}

public class VentilAND : Ventil
{
    protected override bool calcOutputValue ()
    {       
        // With no input wires the loop never runs and the result is true.
        foreach (Wire w in inputWires) {
            if(w.State == ElectronicElementState.Deactivated)
                return false;
        }

        return true;
    }
}

public class VentilOR : Ventil
{
    protected override bool calcOutputValue ()
    {
        // With no input wires the result is false.
        foreach (Wire w in inputWires) {
            if(w.State == ElectronicElementState.Activated)
                return true;
        }

        return false;
    }
}

public class VentilXOR : Ventil
{   
    protected override bool calcOutputValue ()
    {   
        // Compares neighbours only, so the result is true whenever the inputs are not all equal;
        // with two inputs that is exclusive or. Fewer than two inputs give false.
        for (int i = 0; i < inputWires.Length - 1; i++)
        {
            if(inputWires[i].StateToBool() != inputWires[i+1].StateToBool())
                return true;
        }
        
        return false;
    }
}
