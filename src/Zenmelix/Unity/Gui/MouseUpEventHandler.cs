namespace Zenmelix.Unity.Gui
{
	/// <summary>
	/// Mouse event handler class for the mouse up events, raised when the mouse button is 
    /// released while hovering a control.
	/// </summary>
	public delegate void MouseUpEventHandler(object sender, MouseEventArgs e);

}
