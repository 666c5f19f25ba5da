namespace Zenmelix.Unity.Gui
{
    /// <summary>
    /// Mouse event handler for the Mouse move events.
    /// </summary>
	public delegate void MouseMoveEventHandler(object sender, MouseMoveEventArgs e);

}
