/*
 * A click on this object's collider toggles the linked element: off turns it on, on turns it off,
 * and any other state is left alone.
 */
using UnityEngine;
using ElectronicElementSpace;

public class ElectronicElementHandler : MonoBehaviour 
{
    public ElectronicElement electronicElement;

    void OnMouseDown()
    {
        if (electronicElement.State == ElectronicElementState.Deactivated)
            electronicElement.turnOn();
        else if (electronicElement.State == ElectronicElementState.Activated)
            electronicElement.turnOff();   
    }
}
