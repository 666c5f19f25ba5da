using UnityEngine;
using Zenmelix.Unity.Gui;

/// <summary>
/// Interface that represents data that is transfered as the source of an drag. This 
/// data is dragged from a <see cref="IBitDragHandler"/>.
/// </summary>
public interface IBitDragTransferable
{
	/// <summary>
	/// Gets or sets the drag handler associated with this transferable.
	/// </summary>
	/// <value>The source drag handler.</value>
	IBitDragHandler SourceDragHandler { get; set; }
	/// <summary>
	/// Gets the data being draged.
	/// </summary>
	/// <value>The data.</value>
	object[] Data
	{
		// Read-only; the payload is fixed once the drag starts.
		get;
	}

} // IDragTransferable
