using System;
using Zenmelix.Unity.Gui;

namespace Transistor
{
	[Serializable]
	public class StageManager
 	{
		/// <summary>
		/// Stage.
		/// </summary>
		public Stage stage;

		/// <summary>
		/// Detail tip.
		/// </summary>
		public BitWindow detailTip;
		
		/// <summary>
		/// Interval of time for current stage(stage).
		/// </summary>
		public Interval interval;
		
		/// <summary>
		/// Turns on tip.
		/// </summary>
		public void TurnOnTip() {
			detailTip.show();
		}

		/// <summary>
		/// Turns off tip.
		/// </summary>
		public void TurnOffTip() {
			detailTip.hide();
		}
		
		/// <summary>
		/// Determines whether this instance time.
		/// </summary>
		/// <returns>
		/// <c>true</c> if this instance time; otherwise, <c>false</c>.
		/// </returns>
		/// <param name='time'>
		/// true if current time.
		/// </param>
		public bool embraceTime(float time) {
			// Half-open range: min is included and max is not, so adjacent intervals sharing a
			// bound never both match. With min 2 and max 5, time 5 falls to the next stage.
			return (time >= interval.min && time < interval.max) ? true : false;
		}

		/// <summary>
		/// Update this instance.
		/// </summary>
		public void update() {
			
		}
	}
}
