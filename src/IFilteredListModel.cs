using System;

/// <summary>
/// A filtered list model stores a list of data objects and filters exposed
/// item according to the value of <see cref="Filter"/>.
/// </summary>
public interface IFilteredListModel
{
	/// <summary>
	/// Gets or sets the filter.
	/// </summary>
	/// <value>The filter.</value>
	object Filter
	{
		// Changing the filter changes which items are exposed.
		get;
		set;
	}

	/// <summary>
	/// Tests weather there is a item in the data collection that matches the criteria
	/// specified by the <see cref="Filter"/> object.
	/// </summary>
	/// <returns><c>true</c> matches the filter, <c>false</c> otherwise.</returns>
	/// <param name="item">The item being tested.</param>
	bool IsFilteredValidItem(object item);
	/// <summary>
	/// Gets a item in the specified index ignoring the filter.
	/// </summary>
	/// <returns>The data ignoring filter.</returns>
	/// <param name="index">Index.</param>
	object GetDataIgnoringFilter(int index);

}
