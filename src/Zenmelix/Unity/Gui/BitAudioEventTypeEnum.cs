using UnityEngine;


namespace Zenmelix.Unity.Gui
{
	/// <summary>
	/// Types of events a audio object can be associated with.
	/// </summary>
	public enum BitAudioEventTypeEnum
	{
		/// <summary>
		/// The events a sound can be attached to.
		/// </summary>
		MouseUp,
		MouseDown,
		MouseClick,
		MouseEnter,
		MouseExit,
		ToggleOn,
		ToggleOff,
		Scroll,
		Keypress
	}

	
}
