using UnityEngine;
using ElectronicElementSpace;

/// <summary>
/// Collector and light turn on only when one input activates while the other is Activated; either input
/// deactivating turns them off.
/// </summary>
public class TransistorAnd : MonoBehaviour
{

	public Light _light;
	
	public Wire Base;
	public Wire emitter;
	public Wire collector;
	
	void Start ()
	{
		Base.Activation += delegate {
			// Turns on only while emitter is Activated, so both inputs must be on.
			if (emitter.State == ElectronicElementState.Activated) {
				collector.turnOn();
				_light.enabled = true;
			}
		};
		
		Base.Deactivation += delegate {
			collector.turnOff();
			_light.enabled = false;
		};
		
		emitter.Activation += delegate {
			if (Base.State == ElectronicElementState.Activated) {
				collector.turnOn();
				_light.enabled = true;
			}
		};
		
		emitter.Deactivation += delegate {
			collector.turnOff();
			_light.enabled = false;
		};
	}
}
