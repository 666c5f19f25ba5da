using UnityEngine;

namespace Zenmelix.Unity.Gui
{
    /// <summary>
    /// Event handler for scroll events
    /// </summary>
	public delegate void ScrollEventHandler(object sender);
}
