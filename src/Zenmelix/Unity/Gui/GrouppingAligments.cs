using System;

namespace Zenmelix.Unity.Gui
{
	/// <summary>
	/// This enumeration specifies The alignment of a control on 
	/// a form, or parent container.
	/// </summary>
	[Serializable]
	public enum GrouppingAligments
	{
		/// <summary>
		/// Where a control is aligned within its parent container.
		/// </summary>
		Top,
		Left,
		Bottom,
		Right,
		Center
	}

}
