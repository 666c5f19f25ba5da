using UnityEngine;
using Zenmelix.Unity.Gui;

/// <summary>
/// IPopup is the interface that a popup object must implement.
/// </summary>
public interface IPopup
{
	/// <summary>
	/// Gets or sets a value indicating whether the popup should be always displayed inside the screenview boundary.
	/// </summary>
	/// <value><c>true</c> always inside screen; otherwise, <c>false</c>.</value>
	bool AlwaysInsideScreen { get; set; }
	
	/// <summary>
	/// Show the specified position and skin. 
	/// </summary>
	/// <param name="position">Position.</param>
	/// <param name="skin">Skin.</param>
	void Show(Point position, GUISkin skin);
	/// <summary>
	/// Show the specified position and skin.
	/// </summary>
	/// <param name="position">Position.</param>
	/// <param name="skin">Skin.</param>
	void Show(Vector2 position, GUISkin skin);
	/// <summary>
	/// Show the specified position.
	/// </summary>
	/// <param name="position">Position.</param>
	void Show(Point position);
	/// <summary>
	/// Show the specified position.
	/// </summary>
	/// <param name="position">Position.</param>
	void Show(Vector2 position);
	/// <summary>
	/// Hide this instance.
	/// </summary>
	void Hide();
	
} // IPopup
