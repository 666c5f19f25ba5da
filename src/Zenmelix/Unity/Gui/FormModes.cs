using System;


namespace Zenmelix.Unity.Gui
{

	/// <summary>
    /// Specifies the different modes that a <see cref="Zenmelix.Unity.Gui.BitWindow"/> can display
	/// </summary>
	[Serializable]
	public enum FormModes
	{
        /// <summary>
        /// The window behaves as a modal window
        /// </summary>
        Modal,
        /// <summary>
        /// The window behaves as a regular window
        /// </summary>
        Normal,
        /// <summary>
        /// The window behaves as a panel
        /// </summary>
        Panel,
        /// <summary>
        /// The window behaves as a popup
        /// </summary>
        Popup,
        /// <summary>
        /// The window behaves as a loading indicator
        /// </summary>
        Loading,
        /// <summary>
        /// The window behaves as a messages container
        /// </summary>
        Messages,
        /// <summary>
        /// The window behaves as a background
        /// </summary>
        Background
	}

}
