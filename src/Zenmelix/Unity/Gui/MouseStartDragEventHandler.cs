namespace Zenmelix.Unity.Gui
{
    /// <summary>
    /// Mouse event handler for the mouse start drag event
    /// </summary>
	public delegate void MouseStartDragEventHandler(object sender, MouseDragEventArgs e);
}
