using UnityEngine;

namespace Transistor
{
 	/// <summary>
 	/// Every helper acts on the animation's default clip, so it must have one.
 	/// </summary>
 	public class AnimationUtils
 	{
 		public AnimationUtils ()
 		{
 		}

		/// <summary>
		/// Pause animation.
		/// </summary>
		/// <param name='animation'>
		/// Animation.
		/// </param>
		public static void Pause(Animation animation) {
			// Animation speed - 0 -> stop animation
			animation[animation.clip.name].speed = 0;
		}
		
		/// <summary>
		/// Play animation.
		/// </summary>
		/// <param name='animation'>
		/// Animation.
		/// </param>
		/// <param name='animSpeed'>
		/// Anim speed.
		/// </param>
		public static void play(Animation animation, float animSpeed) {
			// Animation speed > 0 -> play animation
			animation[animation.clip.name].speed = animSpeed;
		}

		/// <summary>
		/// Replay animation.
		/// </summary>
		/// <param name='animation'>
		/// Animation.
		/// </param>
		/// <param name='animSpeed'>
		/// Anim speed.
		/// </param>
		public static void Replay(Animation animation, float animSpeed) {
			// Rewinding first restarts the clip from time 0 before speed is restored.
			animation.Rewind();
			// Animation speed > 0 -> play animation
			animation[animation.clip.name].speed = animSpeed;
		}

		/// <summary>
		/// Determines whether this instance is animation play to end.
		/// </summary>
		/// <returns>
		/// <c>true</c> if this instance is over the specified animation; otherwise, <c>false</c>.
		/// </returns>
		/// <param name='animation'>
		/// Animation.
		/// </param>
		public static bool isOver(Animation animation) {
			// A time at or past the length counts, since the clip may overshoot its end.
			if (animation[animation.clip.name].length <= animation[animation.clip.name].time) {
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Determines whether this instance is animation pause.
		/// </summary>
		/// <returns>
		/// <c>true</c> if this instance is pause; otherwise, <c>false</c>.
		/// </returns>
		/// <param name='animation'>
		/// Animation.
		/// </param>
		public static bool isPause(Animation animation) {
			// A speed of 0 is the only paused state; a negative speed counts as playing.
			if (animation[animation.clip.name].speed == 0) {
				return true;
			}
			return false;
		}
 	}
}
