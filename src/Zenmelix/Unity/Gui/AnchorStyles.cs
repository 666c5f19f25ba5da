using System;
using UnityEngine;

namespace Zenmelix.Unity.Gui
{

	/// <summary>
	/// This enumeration specifies The layout that corresponds to the area of the screen to 
	/// which a control will be anchored.
	/// </summary>
	[Serializable]
	[Flags]
	public enum AnchorStyles
	{
		/// <summary>
		/// No value defined. Used as a sentinel value.
		/// </summary>
		Invalid = -1,
	    /// <summary>
	    /// Anchorage is disabled.
	    /// </summary>
	    None    =  0,
		/// <summary>
		/// The control is anchored to all sides of it's parent container, by default. 
		/// </summary>
		All     = Top | Left | Bottom | Right,
		/// <summary>
		/// Anchored to the top.
		/// </summary>
		Top    	= 1 << 0,
		/// <summary>
		/// Anchored to the left.
		/// </summary>
		Left   	= 1 << 1,
		/// <summary>
		/// Anchored to the bottom.
		/// </summary>
		Bottom 	= 1 << 2,
		/// <summary>
		/// Anchored to the right.
		/// </summary>
		Right  	= 1 << 3,

	}

}
