/*
 * Handles the exit button differently on each platform. In the editor it only logs, and a Windows
 * player quits. A web player switches to a 1024x768 window and starts coroutines that reposition
 * the GUI windows and the decorative frame.
 */
using UnityEngine;
using Zenmelix.Unity.Gui;
using log4net;
using log4net.Config;

public class ExitWindow : MonoBehaviour {

	public BitButton button;

	private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(SettingsWindow));

	// Use this for initialization
	void Start () {
		button.MouseDown += delegate(object sender, Zenmelix.Unity.Gui.MouseEventArgs e) {
			if (Application.isEditor) {
				log.Debug("Exit application");
			} else if (Application.platform == RuntimePlatform.WindowsPlayer) {
				Application.Quit();
			} else if (Application.isWebPlayer) {
				Screen.SetResolution(1024, 768, false);

				StartCoroutine(((BitEditorStage)BitStage.Current).setWindowsPosition());
				StartCoroutine(DecorFrame.Current.setPositionCoroutine());
			}
		};
	}
}
