namespace Zenmelix.Unity.Gui
{
	/// <summary>
	/// A event handler class for selection notification. Can be used by controls
	/// that allow item selection.
	/// </summary>
	public delegate void SelectionChangedEventHandler<T>(object sender, SelectionChangedEventArgs<T> e);


	
}
