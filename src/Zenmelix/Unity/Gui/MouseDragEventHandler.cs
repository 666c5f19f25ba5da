namespace Zenmelix.Unity.Gui
{
	/// <summary>
	/// Mouse event handler to receive notification about the mouse drag events.
	/// </summary>
	public delegate void MouseDragEventHandler(object sender, MouseDragEventArgs e);
}
