using System;

namespace Transistor
{
	/// <summary>
	/// Bounds in animation time for one stage.
	/// </summary>
	[Serializable]
	public class Interval
	{
		/// <summary>
		/// Start of the interval.
		/// </summary>
		public float min;

		/// <summary>
		/// End of the interval.
		/// </summary>
		public float max;
	}
}
