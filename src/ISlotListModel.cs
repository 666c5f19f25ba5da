using System;

/// <summary>
/// An implentation of <see cref="IListModel"/> that stores data on
/// a slot based list. 
/// </summary>
public interface ISlotListModel : IListModel
{
	/// <summary>
	/// Adds the item on a specified <paramref name="slot"/> in the collection.
	/// </summary>
	/// <param name="slot">Slot.</param>
	/// <param name="item">Item.</param>
	void Add(int slot, object item);

	/// <summary>
	/// Gets the data at index.
	/// </summary>
	/// <returns>The data at index.</returns>
	/// <param name="index">Index.</param>
	object GetDataAtIndex(int index);
	/// <summary>
	/// Gets the data at slot.
	/// </summary>
	/// <returns>The data at slot.</returns>
	/// <param name="slot">Slot.</param>
	object GetDataAtSlot(int slot);

	/// <summary>
	/// Gets the number of the slot that the item is associated or -1 if the item is <c>null</c>.
	/// </summary>
	/// <returns>The slot of.</returns>
	/// <param name="item">Item.</param>
	int GetSlotOf(object item);
	/// <summary>
	/// Gets the number of the slot that the item is associated with the item in the specified
	/// index.
	/// </summary>
	/// <returns>The slot of .</returns>
	/// <param name="index">Index.</param>
	int GetSlotOfIndex(int index);

	/// <summary>
	/// Sets the slot of item.
	/// </summary>
	/// <param name="item">Item.</param>
	/// <param name="slot">Slot.</param>
	void SetSlotOf(object item, int slot);
	
	/// <summary>
	/// Removes the item at a specified slot.
	/// </summary>
	/// <param name="slot">Slot.</param>
	void RemoveAtSlot(int slot);
	
	/// <summary>
	/// Returns the last allocated slot or -1 if the model is empty.
	/// </summary>
	/// <returns>The last slot.</returns>
	int GetLastSlot();
	/// <summary>
	/// Checks if there is an item at the specified slot. Returns false if the specified 
	/// slot is larger than <see cref="GetLastSlot"/> 
	/// or has an item associated with it.
	/// </summary>
	/// <returns><c>true</c> if contains the specified slot; otherwise, <c>false</c>.</returns>
	/// <param name="slot">Slot.</param>
	bool ContainsSlot(int slot);
	/// <summary>
	/// Gets the next empty slot.
	/// </summary>
	/// <returns>The next empty slot.</returns>
	int GetNextEmptySlot();

} // ISlotListModel
