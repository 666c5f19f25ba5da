using System;


namespace Zenmelix.Unity.Gui
{

	/// <summary>
    /// Events to which a <see cref="Zenmelix.Unity.Gui.BitMenuItem"/> can be associated with.
	/// </summary>
	[Serializable]
	public enum BitAnimationTrigger
	{
		/// <summary>
        /// This even is raised when the item is opened.
		/// </summary>
		OnOpen,
		/// <summary>
        /// This even is raised when the item is closed.
		/// </summary>
		OnClose,
		/// <summary>
        /// This even is raised when the user mouse button is released while hovering the triggering control.
		/// </summary>
		OnMouseClick,
		/// <summary>
        /// This even is raised when the user clicks twice quickly on the control the triggering control.
		/// </summary>
		OnMouseDoubleClick
	}

	
}
