/*
 * Adds two one-bit wires. Whenever either input changes, the sum and carry wires are set from how
 * many inputs are on.
 */
using UnityEngine;
using ElectronicElementSpace;

public class HalfAdder : MonoBehaviour
{
    public Wire  input1;
    public Wire  input2;
    public Wire  sumBit;
    public Wire  outputCarryBit;

    void Awake ()
    {
        input1.Activation += calcOutputs;
        input2.Activation += calcOutputs;
        input1.Deactivation += calcOutputs;
        input2.Deactivation += calcOutputs;
    }

    private void calcOutputs ()
    {
        // 0 sets neither output, 1 sets sum only, and 2 (binary 10) sets carry only.
        int t = input1.StateToInt () + input2.StateToInt ();

        if (t == 0) {
            sumBit.turnOff ();
            outputCarryBit.turnOff ();
        } else if (t == 1) {
            sumBit.turnOn ();
            outputCarryBit.turnOff ();
        } else if(t == 2) {
            sumBit.turnOff ();
            outputCarryBit.turnOn ();
        }
    }
}
