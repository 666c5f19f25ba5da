using UnityEngine;
using Zenmelix.Unity.Gui;

namespace Zenmelix.Unity.Gui
{
	/// <summary>
	/// Mouse event handler for mouse click events.
    /// 
    /// It is raised on MouseUp when the mouse button is released while hovering
    /// the same control on MouseDown. 
	/// </summary>
	public delegate void MouseClickEventHandler(object sender, MouseEventArgs e);

	
}
