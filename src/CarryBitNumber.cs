/*
 * Shows the carry bit by enabling its renderer on activation and hiding it on deactivation, in
 * place of the base material swap.
 */
using UnityEngine;

/// <summary>
/// Carry bit number.
/// </summary>
[AddComponentMenu("Logic/8bit Adder/CarryBit")]
public class CarryBitNumber : BitNumber
{
	protected override void setOneValue ()
	{
		renderer.enabled = true;
	}
	
	protected override void setZeroValue ()
	{
		renderer.enabled = false;
	}
}
