/*
 * Delegate for notifications that a control opened, passing only the sender.
 */
using UnityEngine;


namespace Zenmelix.Unity.Gui
{
    public delegate void ControlOpenHandler(object sender);

	
}
