using System;

namespace Zenmelix.Unity.Gui
{
	/// <summary>
	/// Mouse button identifiers.
	/// </summary>
	[Serializable]
	public static class MouseButtons
	{
		/// <summary>
		/// These values match Unity's mouse button indices.
		/// </summary>
		public const short Left = 0;
		public const short Right = 1;
		public const short Middle = 2;
	}

}
