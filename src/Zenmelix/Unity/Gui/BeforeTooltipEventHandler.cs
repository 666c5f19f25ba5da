using UnityEngine;

namespace Zenmelix.Unity.Gui
{
	/// <summary>
	/// Event handler class for the BeforeTooltip event. This event is sent whenever a tooltip is 
	/// about to be displayed, allowing the message to be changed by the receiver of this event.
	/// </summary>
	public delegate void BeforeTooltipEventHandler(object sender, BeforeTooltipEventArgs e);

	
}
