using UnityEngine;
using System;


/// <summary>
/// Defines a interface for a generic collection of objects.
/// </summary>
public interface IListModel 
{
	/// <summary>
	/// Gets or sets the <see cref="IListModel"/> item at the specified index.
	/// </summary>
	/// <param name="index">Index.</param>
	object this[int index]
	{
		// Indexed access; out-of-range behaviour is left to the implementation.
		get; set;
	}
	
	/// <summary>
	/// Gets the number of objects in this collection.
	/// </summary>
	/// <value>The items count.</value>
	int Count
	{
		get;
	}
	
	/// <summary>
	/// Gets a value indicating only if the item exists in the collection. If the item
	/// is <c>null</c> or empty it returns false.
	/// </summary>
	/// <value><c>true</c> if contains the specified item; otherwise, <c>false</c>.</value>
	bool Contains(object item);
	
	/// <summary>
	/// Adds a specified item to this collection.
	/// </summary>
	/// <param name="item">The item being added.</param>
	void Add(object item);
	
	/// <summary>
	/// Remove the specified item in this collection.
	/// </summary>
	/// <param name="item">The item being removed.</param>
	void Remove(object item);
	
	/// <summary>
	/// Removes the item at the specified index.
	/// </summary>
	/// <param name="index">The index.</param>
	void RemoveAt(int index);
	
	/// <summary>
	/// Clears this instance.
	/// </summary>
	void Clear();
	
	/// <summary>
	/// Gets the index of the item.
	/// </summary>
	/// <returns>The index.</returns>
	/// <param name="item">The item being searched.</param>
	int IndexOf(object item);

} // IListModel
