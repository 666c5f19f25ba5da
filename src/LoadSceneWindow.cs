/*
 * Loads the scene named by sceneName when the assigned GUI button gets a mouse-down event.
 */
using UnityEngine;
using Zenmelix.Unity.Gui;

public class LoadSceneWindow : MonoBehaviour {

	public string sceneName;
	public BitButton button;

	// Use this for initialization
	void Start () {
		
		button.MouseDown += delegate(object sender, Zenmelix.Unity.Gui.MouseEventArgs e) {
			Application.LoadLevel(sceneName);
		};
	}
	
}
