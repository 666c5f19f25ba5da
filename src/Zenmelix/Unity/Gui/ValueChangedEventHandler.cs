namespace Zenmelix.Unity.Gui
{
    /// <summary>
    /// Event handler for events raised when the associated control's value is changed.
    /// </summary>
	public delegate void ValueChangedEventHandler(object sender, ValueChangedEventArgs e);

	
}
