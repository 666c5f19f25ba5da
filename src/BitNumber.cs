using UnityEngine;

/// <summary>
/// The number of 8-bit-adder.
/// </summary>
[AddComponentMenu("Logic/8bit Adder/Bit")]
public class BitNumber : MonoBehaviour
{
	/// <summary>
	/// The logic element for setting color.
	/// </summary>
	[SerializeField]
	private ElectronicElement element;

	/// <summary>
	/// The material when signal value is one.
	/// </summary>
	[SerializeField]
	private Material one;

	/// <summary>
	/// The material when signal value is zero.
	/// </summary>
	[SerializeField]
	private Material zero;
	
	/// <summary>
	/// The signal value(current state).
	/// </summary>
	public SignalValue signalValue;

	/// <summary>
	/// Gets or sets the element.
	/// </summary>
	/// <value>
	/// The element.
	/// </value>
	public ElectronicElement Element {
		get {
			return element;
		}
		set {
			element = value;
		}
	}
	
	/// <summary>
	/// Subscribes in Awake, so element must be assigned in the inspector before the object wakes.
	/// </summary>
	private void Awake ()
	{
		// The bit's value follows the element's activation: activation gives One, deactivation
		// gives Zero.
		element.Activation += setOneValue;
		element.Deactivation += setZeroValue;
	}
	
	/// <summary>
	/// Sets the one value.
	/// </summary>
	protected virtual void setOneValue() {
		// signalValue is updated before the material so readers see the new value even if the
		// material swap fails.
		signalValue = SignalValue.One;
		renderer.material = one;
	}
	
	/// <summary>
	/// Sets the zero value.
	/// </summary>
	protected virtual void setZeroValue() {
		signalValue = SignalValue.Zero;
		renderer.material = zero;
	}
}
