namespace Zenmelix.Unity.Gui
{
	/// <summary>
	/// Mouse event handler for the mouse double click even.
	/// </summary>
	public delegate void MouseDoubleClickEventHandler(object sender, MouseEventArgs e);

	
}
