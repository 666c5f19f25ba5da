using UnityEngine;
using Zenmelix.Unity.Gui;
using log4net;
using log4net.Config;

public class SettingsWindow : MonoBehaviour
{
	/// <summary>
	/// The window button.
	/// </summary>
	public BitButton button;
	
	private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(SettingsWindow));

	// Use this for initialization
	void Start ()
	{
		button.MouseDown += delegate(object sender, Zenmelix.Unity.Gui.MouseEventArgs e) {
			// Show settings window on button down
			Settings.Current.Window.show();
		};
	}
}
