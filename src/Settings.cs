/*
 * Controls the settings window. The quality buttons only record a chosen level. Accept applies
 * that level together with fullscreen or a 1024x768 window, restarts the GUI and frame positioning
 * coroutines, and hides the window. Start sets the static Current, which other components use to
 * open this window.
 */
using UnityEngine;
using Zenmelix.Unity.Gui;

public class Settings : MonoBehaviour
{
	public static Settings Current;
	public BitButton btFastest;
	public BitButton btGood;
	public BitButton btFantastic;

	public BitToggle cbFullScreen;

	public BitButton btAccept;

	public Color colorActiveButton;
	public Color colorDectiveButton;
	
	/// <summary>
	/// Holds the enum's default value until a quality button is clicked, and Accept applies
	/// whatever it holds.
	/// </summary>
	private QualityLevel currentQuality;

	private BitWindow window;

	public BitWindow Window {
		get {
			return window;
		}
		set {
			window = value;
		}
	}

	void Start()
	{
		Current = this;
		
		// Get father window that contains all settings components
		window = GetComponent<BitWindow>();
		
		btGood.MouseClick += new MouseClickEventHandler(btGood_MouseClick);
		btFastest.MouseClick += new MouseClickEventHandler(btFast_MouseClick);
		btFantastic.MouseClick += new MouseClickEventHandler(btFantastic_MouseClick);

		btAccept.MouseClick += new MouseClickEventHandler(btAccept_MouseClick);
	}
	
	/// <summary>
	/// The Fastest button selects QualityLevel.Good.
	/// </summary>
	private void btFast_MouseClick(object sender, Zenmelix.Unity.Gui.MouseEventArgs e)
	{
		currentQuality = QualityLevel.Good;
	}

	/// <summary>
	/// The Good button selects QualityLevel.Beautiful.
	/// </summary>
	private void btGood_MouseClick(object sender, Zenmelix.Unity.Gui.MouseEventArgs e)
	{
		currentQuality = QualityLevel.Beautiful;
	}

	private void btFantastic_MouseClick(object sender, Zenmelix.Unity.Gui.MouseEventArgs e)
	{
		currentQuality = QualityLevel.Fantastic;
	}

	private void btAccept_MouseClick(object sender, Zenmelix.Unity.Gui.MouseEventArgs e)
	{
		QualitySettings.currentLevel = currentQuality;
		if(cbFullScreen.Value) {
			// Fullscreen keeps the monitor's current resolution instead of a fixed size.
			Resolution resolution = Screen.currentResolution;
			Screen.SetResolution(resolution.width, resolution.height, true);
		} else {
			Screen.SetResolution(1024, 768, false);
		}

		// Apply window media settings
		StartCoroutine(((BitEditorStage)BitStage.Current).setWindowsPosition());
		// DecorFrame's coroutine waits one frame before reading the new screen width.
		StartCoroutine(DecorFrame.Current.setPositionCoroutine());
		window.hide();
	}
}
