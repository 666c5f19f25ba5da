namespace Zenmelix.Unity.Gui
{
    /// <summary>
    /// Mouse event handler for the mouse hold event
    /// </summary>
	public delegate void MouseHoldEventHandler(object sender, MouseEventArgs e);
}
