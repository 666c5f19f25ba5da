/*
 * Starts the transistor animation, wires the GUI controls to it, and updates the slider every
 * frame. The first stage manager becomes current, so stageManagers needs at least one entry.
 * loadStage moves the shown tip to the stage that matches.
 */
using UnityEngine;
using Transistor;

public class TransistorManager : MonoBehaviour {

	public GUIManager guiManager;
	public StageManager[] stageManagers;
	public static StageManager currentStageManager;
	
	public float animSpeed = 1;
	
	// Use this for initialization
	void Start () {
		currentStageManager = stageManagers[0];
		
		animation.Play();
		guiManager.init(animation, animSpeed, stageManagers);
	}
	
	// Update is called once per frame
	void Update () {
		guiManager.update();
	}
	
	void pause() {
		AnimationUtils.Pause(animation);
		guiManager.pauseAnimButton.hide();
		guiManager.playAnimButton.show();
	}
	
	/// <summary>
	/// If no manager matches the stage, the previous tip is turned back on.
	/// </summary>
	void loadStage(Stage stage) {
		currentStageManager.TurnOffTip();
		foreach (StageManager stageManager in stageManagers) {
			if (stageManager.stage == stage) {
				currentStageManager = stageManager;
				break;
			}
		}
		currentStageManager.TurnOnTip();
	}
}
