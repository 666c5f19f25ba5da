/*
 * Stretches a GUI frame label to the current screen width while keeping its height. Start
 * registers the instance in the static Current field, so settings and exit code can resize it
 * after a resolution change.
 */
using UnityEngine;
using System.Collections;
using Zenmelix.Unity.Gui;

public class DecorFrame : MonoBehaviour
{

	public static DecorFrame Current;

	protected BitWindow window;

	protected BitLabel frame;

	protected virtual void Start()
	{
		Current = this;
		
		window = GetComponent<BitWindow>();
		frame = window.GetControlInChildren<BitLabel>("frame");
		setPosition();
	}

	public void setPosition()
	{
		if (Current != null)
		{
			// Set frame size on platform changed
			frame.Size = new Zenmelix.Unity.Gui.Size(Screen.width, frame.Size.Height);
		}
	}
	
	public IEnumerator setPositionCoroutine()
	{
		// Waits one frame before reading Screen.width, so that a resolution requested just before
		// the coroutine started can take effect.
		yield return null;
		Zenmelix.Unity.Gui.Size size = new Zenmelix.Unity.Gui.Size(Screen.width, frame.Size.Height);
		// Set frame size on pleatform changed
		if (Current != null)
		{
			frame.Size = size;

		}
	}
}
