using System;

namespace Zenmelix.Unity.Gui
{

	/// <summary>
    /// Specifies the display state of the <see cref="Zenmelix.Unity.Gui.BitWindow"/> class.
	/// </summary>
	[Serializable]
	public enum WindowStates
	{
		/// <summary>
        /// The window appears in its default size.
		/// </summary>
		Normal,
		/// <summary>
        /// The window occupies the entire screen
		/// </summary>
		Maximized,
		/// <summary>
        /// The window is reduced to its smallest possible size.
		/// </summary>
		Minimized
	}

}
