/*
 * Computes one bit of binary addition over wires. Any change on either input or on the carry-in
 * recomputes the sum and carry-out wires.
 */
using UnityEngine;
using ElectronicElementSpace;

public class FullAdder : MonoBehaviour
{
    public Wire  input1;
    public Wire  input2;
    public Wire  sumBit;
    public Wire  outputCarryBit;
    public Wire  inputCarryBit;

    void Awake ()
    {
        input1.Activation += calcOutputs;
        input2.Activation += calcOutputs;
        input1.Deactivation += calcOutputs;
        input2.Deactivation += calcOutputs;
        inputCarryBit.Activation += calcOutputs;
        inputCarryBit.Deactivation += calcOutputs;
    }

    private void calcOutputs() {
        // Counts how many of the three inputs are on; that count in binary is carry then sum. For
        // example, on, on, off gives 2 (binary 10), so sum is off and carry is on; all three on
        // gives 3 (binary 11).
        int t = input1.StateToInt() + input2.StateToInt() + inputCarryBit.StateToInt();
        if (t == 0) {
            sumBit.turnOff();
            outputCarryBit.turnOff();
        } else if(t == 1) {
            sumBit.turnOn();
            outputCarryBit.turnOff();
        } else if(t == 2) {
            sumBit.turnOff();
            outputCarryBit.turnOn();
        } else if(t == 3) {
            sumBit.turnOn();
            outputCarryBit.turnOn();
        }
    }
}
