/*
 * Declares a delegate that passes a float value, and an enum naming the R, G and B channels.
 */
using UnityEngine;

namespace MonitorSpace
{
	public delegate void ValueChangedEventHandler (float val) ;
	public enum ColorModel {
		R,
		G,
		B
	}
}
