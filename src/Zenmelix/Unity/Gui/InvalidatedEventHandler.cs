namespace Zenmelix.Unity.Gui
{
	/// <summary>
	/// Event delegate for Gui invalidate events.
	/// </summary>
	/// <param name="sender">The object that sends the invalidation event.</param>
	/// <param name="e">Reason for sending invalidation event.</param>
	public delegate void InvalidatedEventHandler(object sender, InvalidatedEventArgs e);

	
}
