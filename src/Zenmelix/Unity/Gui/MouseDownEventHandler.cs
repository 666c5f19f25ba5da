namespace Zenmelix.Unity.Gui
{
	/// <summary>
	/// Mouse event handler for the mouse down events, raised when the mouse button is
    /// pressed while hovering a control.
	/// </summary>
	public delegate void MouseDownEventHandler(object sender, MouseEventArgs e);
}
