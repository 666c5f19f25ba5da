using System;

namespace Zenmelix.Unity.Gui
{

	/// <summary>
	/// Specifies the behavior of a window
	/// </summary>
	[Serializable]
	public enum WindowModes
	{
	    /// <summary>
	    /// The window has no movable frame.
	    /// </summary>
	    None,
	    /// <summary>
	    /// The window can be moved.
	    /// </summary>
	    Window
	}

}
