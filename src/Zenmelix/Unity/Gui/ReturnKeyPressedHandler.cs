namespace Zenmelix.Unity.Gui
{
    /// <summary>
    /// Control key pressed event handler class.
    /// It will trigger when the "return" key pressed
    /// </summary>
	public delegate void ReturnKeyPressedHandler(object sender);
}
