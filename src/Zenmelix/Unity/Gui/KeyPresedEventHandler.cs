using UnityEngine;

namespace Zenmelix.Unity.Gui
{
    /// <summary>
    /// Handler for event raised from key pressed
    /// </summary>
	public delegate void KeyPressedEventHandler(object sender, KeyPressedEventArgs e);

	
}
