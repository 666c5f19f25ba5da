/*
 * Declares hover and active highlighting, with a separate reset for each and a full reset.
 */
using UnityEngine;

namespace Highlight
{
	public interface IActiveHighlight
	{
		void Hover();
		void Active();
		void ResetHoverColor();
		void ResetActiveColor();
		void Reset();
	}
}
