/*
 * Delegate for focus events, passing the sender and FocusEventArgs.
 */
using UnityEngine;


namespace Zenmelix.Unity.Gui
{
    public delegate void FocusEventHandler(object sender, FocusEventArgs e);

	
}
