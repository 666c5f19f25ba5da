/*
 * Turns press-and-drag on a part into playback of its clip. On each drag frame a DragStrategy
 * tints the current arrow by distance and plays the clip once the distance passes the limit.
 * initAnimation picks the direction: forward when assembled, backward from the end when
 * disassembled. While the pointer is over the part the current arrow shows; leaving hides both
 * arrows and turns the camera orbit back on, which a press turned off.
 */
using InnerElementSpace.Strategy;
using InnerElementSpace.Types;
using UnityEngine;

namespace InnerElementSpace.Managers{
	public class DragManager : AbstractManager
	{
		private Animation mainAnimation;
		private float animSpeed;

		private Arrow arrowDisassemble;
		private Arrow arrowAssemble;
		private Arrow currentArrow;
		

		private DragStrategy strategy;

		private bool isEnter;

		public DragManager(Animation mainAnimation, float animSpeed, float maxDragDistance, Arrow arrowDisassemble, Arrow arrowAssemble, Arrow currentArrow)
		{
			this.mainAnimation = mainAnimation;
			
			this.animSpeed = animSpeed;
			
			this.arrowDisassemble = arrowDisassemble;
			this.arrowAssemble = arrowAssemble;
			this.currentArrow = currentArrow;
			
			// The press point starts at zero; InnerElement sets the real one through the decorator
			// on each press.
			this.strategy = new DragStrategy(maxDragDistance, Vector3.zero, mainAnimation, currentArrow);

			// Captures each arrow's start color, which changeColor and resetColor depend on.
			arrowDisassemble.init();
			arrowAssemble.init();
		}

		public Animation MainAnimation
		{
			set { mainAnimation = value; strategy.Anim = value; }
		}

		public float AnimSpeed
		{
			// Takes effect only at the next initAnimation.
			set { animSpeed = value; }
		}

		public float MaxDragDistance
		{
			set { strategy.MaxDragDistance = value;}
		}

		public Arrow ArrowDisassemble
		{
			set {arrowDisassemble = value;}
		}

		public Arrow ArrowAssemble
		{
			set { arrowAssemble = value; }
		}


		public Arrow CurrentArrow
		{
			set { strategy.CurrentArrow = value; currentArrow = value; }
		}
		

		public DragStrategy Strategy
		{
			get { return strategy; }
			set { strategy = value; }	    
		}

		public virtual void initAnimation(State state)
		{
			switch (state)
			{
				case State.Assembled:
					mainAnimation[mainAnimation.clip.name].speed = animSpeed;
					break;
				case State.Disassembled:
					// Example: for a 2 s clip and animSpeed 0.1, playback starts at 2 s and runs
					// backward at a tenth of normal speed.
					mainAnimation[mainAnimation.clip.name].time = mainAnimation[mainAnimation.clip.name].length;
					mainAnimation[mainAnimation.clip.name].speed = -animSpeed;
					break;
			}
		}

		public override void MouseEnter()
		{
			isEnter = true;
			// No arrow appears while the clip is still playing.
			if (!mainAnimation.isPlaying)
			{
				currentArrow.resetColor();
				currentArrow.show();
			}
		}

		public override void MouseExit()
		{
			isEnter = false;
			// Leaving re-enables the orbit even if the button is still held.
			Camera.main.GetComponent<MouseEllipseOrbit>().IsOrbit = true;
			arrowAssemble.resetColor();
			arrowDisassemble.resetColor();
			hideArrows();
		}

		public override void MouseDown()
		{
			Camera.main.GetComponent<MouseEllipseOrbit>().IsOrbit = false;
		}

		public override void MouseDrag()
		{
			strategy.execute();
		}

		public override void MouseUp()
		{
			currentArrow.resetColor();
		}

		private void hideArrows()
		{
			arrowAssemble.hide();
			arrowDisassemble.hide();
		}

		public void showAssembleArrow()
		{
			// Only shown while hovered, so a state flip after the pointer has left shows no arrow.
			if(isEnter)
				arrowAssemble.show();
		}

		public void showDisassembleArrow()
		{
			if (isEnter)
				arrowDisassemble.show();
		}
	}
}
