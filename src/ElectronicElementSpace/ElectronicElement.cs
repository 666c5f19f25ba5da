/*
 * Declares parameterless activation and deactivation delegates, and two-valued enums for element
 * state, digital signal level and scene type.
 */
using UnityEngine;

namespace ElectronicElementSpace
{
	public delegate void ActivationEventHandler();
	public delegate void DeactivationEventHandler();

	public enum ElectronicElementState
	{
		Activated,
		Deactivated
	}

	public enum DigitalSignal
	{
		High_Level,
		Low_Level
	}

	public enum SceneType
	{
		Usual,
		Tumbler
	}
}
