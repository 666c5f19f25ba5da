/// <summary>
/// Interface that defines generic selection for <see cref="Zenmelix.Unity.Gui.BitControl"/>
/// classes that can have more than one item.
/// </summary>
public interface ISelectableControl<T>
{
	/// <summary>
	/// Gets the index for a specified item.
	/// </summary>
	/// <param name="item">Item.</param>
	int IndexOf(T item);
	/// <summary>
	/// Gets or sets a value indicating whether this <see cref="ISelectableControl{T}"/> multi selection.
	/// </summary>
	/// <value><c>true</c> if multi selection; otherwise, <c>false</c>.</value>
	bool MultiSelection { get; set; }
	/// <summary>
	/// Adds a specified item to the control selection based on <see cref="Zenmelix.Unity.Gui.SelectionMode"/> 
	/// and key combination.
	/// </summary>
	/// <param name="item">Item.</param>
	/// <param name="modifiers">Key modifiers ( <see cref="Zenmelix.Unity.Gui.KeyboardModifiers"/>).</param>
	void AddSelectionItem(T item, short modifiers);
	/// <summary>
	/// Selects a range of items by specifying the item <paramref name="first"/> index and <paramref name="last"/> index,
	/// if the <see cref="MultiSelection"/> is <c>true</c>.
	/// </summary>
	/// <param name="first">First index.</param>
	/// <param name="last">Last index.</param>
	void SelectRange(int first, int last);
	/// <summary>
	/// Removes the item from selection if possible.
	/// </summary>
	/// <param name="item">The item to remove.</param>
	bool RemoveSelectionItem(T item);
	/// <summary>
	/// Clears the selection.
	/// </summary>
	void ClearSelection();
	/// <summary>
	/// Determines whether this instance is selected the specified item.
	/// </summary>
	/// <returns><c>true</c> if this instance is selected the specified item; otherwise, <c>false</c>.</returns>
	/// <param name="item">If set to <c>true</c> item.</param>
	bool IsSelected(T item);
}
