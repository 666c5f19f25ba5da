using Zenmelix.Unity.Gui;

/// <summary>
/// This interface should be implmented on classes that represents the visible proxy 
/// while dragging process is running.
/// </summary>
public interface IBitDragProxy
{
	/// <summary>
	/// Gets or sets the dragged control.
	/// </summary>
	/// <value>The dragged control.</value>
	BitControl DraggedControl { get; set; }
	/// <summary>
	/// Gets or sets a value indicating whether this <see cref="IBitDragProxy"/> is visible.
	/// </summary>
	/// <value><c>true</c> if visible; otherwise, <c>false</c>.</value>
	bool Visible { get; set; }

} // IDragProxy
