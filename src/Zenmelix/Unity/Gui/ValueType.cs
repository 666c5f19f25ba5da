using System;

namespace Zenmelix.Unity.Gui
{

	/// <summary>
	/// Represents the type of a value stored in a widget such as a scroll thumb or a progress bar.
	/// </summary>
	[Serializable]
	public enum ValueType
	{
		/// <summary>
		/// Tells whether the widget's value is whole or fractional.
		/// </summary>
		Integer,
		Float
	}
}
