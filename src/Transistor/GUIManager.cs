using System;
using UnityEngine;
using Zenmelix.Unity.Gui;

namespace Transistor
{
	[Serializable]
	public class GUIManager
	{
		/// <summary>
		/// Win control.
		/// </summary>
		public BitWindow winControl;

		/// <summary>
		/// Play animation.
		/// </summary>
		public BitButton playAnimButton;
		
		/// <summary>
		/// Pause animation.
		/// </summary>
		public BitButton pauseAnimButton;

		/// <summary>
		/// Replay animation.
		/// </summary>
		public BitButton replayAnimButton;
		
		/// <summary>
		/// Slider.
		/// </summary>
		public BitHorizontalSlider slider;
		
		/// <summary>
		/// Animation for controlling by gui.
		/// </summary>
		private Animation animation;

		/// <summary>
		/// Speed of the animation.
		/// </summary>
		private float animSpeed;

		/// <summary>
		/// All connected to bmd file stages.
		/// </summary>
		private StageManager[] stageManagers;

		/// <summary>
		/// Init the specified animation, animSpeed and stageManagers.
		/// </summary>
		/// <param name='animation'>
		/// Animation.
		/// </param>
		/// <param name='animSpeed'>
		/// Anim speed.
		/// </param>
		/// <param name='stageManagers'>
		/// Stage managers.
		/// </param>
		public void init(Animation animation, float animSpeed, StageManager[] stageManagers) {
			// Must run before update, which reads animation on every frame.
			this.animation = animation;
			this.animSpeed = animSpeed;
			this.stageManagers = stageManagers;
			initEvents();
		}
		
		/// <summary>
		/// Raises the input event.
		/// </summary>
		private void initEvents() {
			playAnimButton.MouseUp += delegate(object sender, Zenmelix.Unity.Gui.MouseEventArgs e) {
				// At the clip end, play restarts from the start; otherwise play resumes. Either way
				// the buttons swap.
				if (AnimationUtils.isOver(animation)) {
					AnimationUtils.Replay(animation, animSpeed);
				} else {
					AnimationUtils.play(animation, animSpeed);
				}
				pauseAnimButton.show();
				playAnimButton.hide();
			};

			pauseAnimButton.MouseClick += delegate(object sender, Zenmelix.Unity.Gui.MouseEventArgs e) {
				AnimationUtils.Pause(animation);
				playAnimButton.show();
				pauseAnimButton.hide();
			};
			
			replayAnimButton.MouseClick += delegate(object sender, Zenmelix.Unity.Gui.MouseEventArgs e) {
				AnimationUtils.Replay(animation, animSpeed);
				playAnimButton.show();
				pauseAnimButton.hide();
			};
			
			// Prevent camera rotation on mouse devent in window
			winControl.MouseEnter += delegate(object sender, Zenmelix.Unity.Gui.MouseMoveEventArgs e) {
				// Requires the main camera to carry a MouseEllipseOrbit component; otherwise this
				// throws.
				Camera.main.GetComponent<MouseEllipseOrbit>().IsOrbit = false;
			};
			
			// Enable camera rotation on mouse event out to window
			winControl.MouseExit += delegate(object sender, Zenmelix.Unity.Gui.MouseMoveEventArgs e) {
				Camera.main.GetComponent<MouseEllipseOrbit>().IsOrbit = true;
			};

			// Change animation time on value changed slider
			slider.ValueChanged += delegate(object sender, ValueChangedEventArgs e) {
				// update writes the clip time into the slider each frame; this check skips those
				// echoes so only a real user move seeks and pauses.
				if (slider.Value != animation[animation.clip.name].time) {
					animation[animation.clip.name].time = slider.Value;
					// The stage is picked from the new time; a time in no interval keeps the
					// current tip shown.
					calcCurrentStageManager(animation[animation.clip.name].time);
					// Seeking always leaves the animation paused with the play button shown.
					AnimationUtils.Pause(animation);
					playAnimButton.show();
					pauseAnimButton.hide();
				}
			};
		}

		/// <summary>
		/// Calcs the current stage manager.
		/// </summary>
		/// <param name='currentTime'>
		/// Current time.
		/// </param>
		private void calcCurrentStageManager(float currentTime) {
			// The first interval containing the time wins, so overlapping intervals resolve by
			// array order.
			foreach (StageManager stageManager in stageManagers) {
				if (stageManager.embraceTime(currentTime)) {
					// Turn off current tip(stage)
					TransistorManager.currentStageManager.TurnOffTip();
					TransistorManager.currentStageManager = stageManager;
					// Turn on new tip(stage)
					TransistorManager.currentStageManager.TurnOnTip();
					break;
				}
			}
		}

		/// <summary>
		/// Update this instance.
		/// </summary>
		public void update() {
			// Change state of the slider on update
			slider.Value = animation[animation.clip.name].time;
		}
	}
}
