using System;


namespace Zenmelix.Unity.Gui
{

	/// <summary>
	/// This enumeration specifies The Alignment of a drawing related to 
	/// the control if the height is larger than the drawing height.
	/// </summary>
	[Serializable]
	public enum VerticalAlignment
	{
		/// <summary>
		/// Aligns the drawing at the top of the control. 
		/// </summary>
		Top,
		/// <summary>
		/// Aligns the drawing at the center of the control. 
		/// </summary>
		Center,
		/// <summary>
		/// Aligns the drawing at the bottom of the control. 
		/// </summary>
		Bottom
	}

}
