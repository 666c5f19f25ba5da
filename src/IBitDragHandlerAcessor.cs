using UnityEngine;
using Zenmelix.Unity.Gui;

/// <summary>
/// IDragHandlerAcessor is implemented by clases that interacts with the dragged content.
/// </summary>
public interface IBitDragHandlerAcessor
{
	/// <value>The drag manager.</value>
	BitDragManager DragManager { get; }
	/// <summary>
	/// Gets or sets the drag handler.
	/// </summary>
	/// <value>The drag handler.</value>
	IBitDragHandler DragHandler { get; set; }
	
	/// <summary>
	/// Indicates if the data being dragged can be dropped.
	/// </summary>
	/// <param name="dragTransferable">Drag transferable.</param>
	/// <returns><c>true</c>, if drop was caned, <c>false</c> otherwise.</returns>
	bool CanDrop(IBitDragTransferable dragTransferable);
	/// <summary>
	/// Dropped the specified dragTransferable and mousePosition.
	/// </summary>
	/// <param name="dragTransferable">Drag transferable.</param>
	/// <param name="mousePosition">Mouse position.</param>
	void OnDrop(IBitDragTransferable dragTransferable, Vector2 mousePosition);
	/// <summary>
	/// Dropped the specified dragTransferable.
	/// </summary>
	/// <param name="dragTransferable">Drag transferable.</param>
	void OnDropNowhere(IBitDragTransferable dragTransferable);
	
	/// <summary>
	/// Ends the drag.
	/// </summary>
	/// <param name="targetAcessor">The source.</param>
	void DragEnd(IBitDragHandlerAcessor targetAcessor);

} // IDragHandlerAcessor
