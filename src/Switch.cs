/*
 * An electronic element that, when switched, aims its body wire at one of two points and drives
 * both wires to the same state. The points are stored in local space, and the Absolute properties
 * convert to and from world space, so the targets move with the switch.
 */
using UnityEngine;

public class Switch : ElectronicElement
{
    public Wire body;
    public Wire Base;

    [SerializeField]
    private Vector3 placeOn;
    [SerializeField]
    private Vector3 placeOff;

    Vector2 offset;

    public Vector2 tokSpeed = new Vector2(5f, 0f);


    public Vector3 PlaceOn
    {
        get { return placeOn; }
        set { placeOn = value; }
    }
    public Vector3 PlaceOff
    {
        get { return placeOff; }
        set { placeOff = value; }
    }

    public Vector3 AbsolutePlaceActivation
    {
        get
        {
            return transform.TransformPoint(placeOn);
        }
        set
        {
            placeOn = transform.InverseTransformPoint(value);
        }
    }

    public Vector3 AbsolutePlaceDeactivation
    {
        get
        {
            return transform.TransformPoint(placeOff);
        }
        set
        {
            placeOff = transform.InverseTransformPoint(value);
        }
    }

    public override void turnOn()
    {
        base.turnOn();

        // LookAt takes a world-space point, hence the converted position.
        body.transform.LookAt(AbsolutePlaceActivation);
        body.turnOn();

        Base.turnOn();
    }

    public override void turnOff()
    {
        base.turnOff();

        body.transform.LookAt(AbsolutePlaceDeactivation);
        body.turnOff();

        Base.turnOff();
    }
}
