using UnityEngine;

namespace Zenmelix.Unity.Gui
{
	/// <summary>
	/// Exit event handling class, used for mouse enter an mouse exit events
	/// </summary>
	public delegate void MouseEnterEventHandler(object sender, MouseMoveEventArgs e);
	/// <summary>
	/// Exit event handling class, used for mouse exit and mouse enter events
	/// </summary>
	public delegate void MouseExitEventHandler(object sender, MouseMoveEventArgs e);
}
