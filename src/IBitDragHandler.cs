using UnityEngine;
using Zenmelix.Unity.Gui;


/// <summary>
/// Implemented by the source side of a drag; it owns the proxy and the transferable while the drag
/// is in progress.
/// </summary>
public interface IBitDragHandler
{
	/// <summary>
	/// Gets the drag manager that is associated with this handler. The manager is found by traversing
	/// the parent hierarchy for the instance.
	/// </summary>
	/// <value>The drag manager.</value>
	BitDragManager DragManager { get; }
	
	/// <summary>
	/// Gets or sets the drag proxy that is the visible proxy while the content is being dragged.
	/// </summary>
	/// <value>The drag proxy.</value>
	IBitDragProxy DragProxy { get; set; }

	/// <summary>
	/// Gets the transferable data.
	/// </summary>
	/// <value>The transferable data.</value>
	IBitDragTransferable Transferable { get; }
	
	/// <summary>
	/// Gets the container control.
	/// </summary>
	/// <value>The container control.</value>
	BitContainer ContainerControl { get; }
	
	/// <summary>
	/// Starts the drag.
	/// </summary>
	/// <param name="transferable">Transferable.</param>
	/// <param name="draggedControl">Dragged control.</param>
	void StartDrag(IBitDragTransferable transferable, BitControl draggedControl);
	/// <summary>
	/// Stops the drag.
	/// </summary>
	/// <param name="targetAcessor">Target acessor.</param>
	void StopDrag(IBitDragHandlerAcessor targetAcessor);

	/// <summary>
	/// Gets the acessor.
	/// </summary>
	/// <value>The acessor.</value>
	IBitDragHandlerAcessor Accessor { get; }

} // IDragHandler
