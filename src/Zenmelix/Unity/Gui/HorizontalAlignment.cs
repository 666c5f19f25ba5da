using System;

namespace Zenmelix.Unity.Gui
{

	/// <summary>
	/// This enumeration specifies the horizontal alignment of a drawing related to 
	/// the control if the control's width is larger than the drawing width.
	/// </summary>
	[Serializable]
	public enum HorizontalAlignment
	{
		/// <summary>
		/// Align the drawing at the left side of the control
		/// </summary>
		Left,
		/// <summary>
		/// Align the drawing at the start of the control
		/// </summary>
		Center,
		/// <summary>
		/// Align the drawing at the end of the control
		/// </summary>
		Right
	}
	
}
