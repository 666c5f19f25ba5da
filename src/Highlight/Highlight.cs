/*
 * Declares enums that choose a highlight technique and a single or children multi-highlight mode.
 */
using UnityEngine;

namespace Highlight
{
	public enum HighlightType
	{
		HighlightOnMainColor,
		HighlightChildren,
		OutlineHighlight,
		MaterialHighlight
	}

	public enum MultiHighlightMode
	{
		One,
		ChildrenHighlight
	}
}
