/*
 * Holds two ways an ElectronicElement can switch state. Both set the element's State, forward the
 * same call to its ConnectedElement, and then raise the element's event. The switch therefore runs
 * down the chain before listeners on the first element hear of it. The tumbler variant first
 * returns when the element is already in the requested state, so repeated calls neither forward
 * nor raise events.
 */
using UnityEngine;
using log4net;

namespace ElectronicElementSpace
{
    public abstract class ElementStrategy
    {
        protected ElectronicElement element;
        
        public abstract void turnOn();
        public abstract void turnOff();
  
        public ElementStrategy(ElectronicElement element)
        {
            this.element = element;
        }
    }

    public class UsualStrategy : ElementStrategy
    {
        public UsualStrategy(ElectronicElement element):base(element)
        {
        }

        public override void turnOn()
        {
            // State is written before forwarding, so a listener reached through the chain already
            // sees this element as on.
            element.State = ElectronicElementState.Activated;
            if (element.ConnectedElement != null) 
                element.ConnectedElement.turnOn(); 

            element.RaiseActivation();
        }
        
        public override void turnOff()
        {
            element.State = ElectronicElementState.Deactivated;

            if (element.ConnectedElement != null)
                element.ConnectedElement.turnOff(); 

            element.RaiseDeactivation();
        } 
    }

    public class TumblerStrategy : ElementStrategy
    {
        public TumblerStrategy(ElectronicElement element):base(element)
        {
        }

        public override void turnOn()
        {
            // Without this guard, each call would forward and raise Activation again even when
            // nothing changed.
            if (element.State == ElectronicElementState.Activated)
                return;

            element.State = ElectronicElementState.Activated;

            if (element.ConnectedElement != null) 
                element.ConnectedElement.turnOn(); 

            element.RaiseActivation();
        }
        
        public override void turnOff()
        {
            if (element.State == ElectronicElementState.Deactivated)
                return; 
               
            element.State = ElectronicElementState.Deactivated;

            if (element.ConnectedElement != null)
                element.ConnectedElement.turnOff(); 

            element.RaiseDeactivation();
        }
    }
}
