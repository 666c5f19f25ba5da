/*
 * An electronic element that also switches the Light on its first child to match its state, after
 * the base behaviour has run.
 */
using UnityEngine;

public class Led : ElectronicElement
{
    Light _light;

    protected override void Awake()
    {
        base.Awake();

        _light = transform.GetChild(0).light; 
    }

    public override void turnOn()
    {
        base.turnOn();

        _light.enabled = true;
    }

    public override void turnOff()
    {
        base.turnOff();

        _light.enabled = false;
    }
}
