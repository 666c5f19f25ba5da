using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Highlights the renderers(objects) by transform.
/// </summary>
public class TransHighlight : MonoBehaviour
{
	/// <summary>
	/// The renderers(objects) that connected with object.
	/// </summary>
	public Renderer[] connectedObjects;
	
	/// <summary>
	/// A copy of connectedObjects taken at Start; later changes to the array are not picked up.
	/// </summary>
	private List<Renderer> connectedObjectsList;
	
	/// <summary>
	/// The hover color.
	/// </summary>
	public Color hoverColor = Color.yellow;
	
	/// <summary>
	/// The original color.
	/// </summary>
	private Color orignColor;
	
	private Dictionary<Renderer, Color> orignColorsDict = new Dictionary<Renderer, Color>();

	private void Start ()
	{
		// The colors are captured once at Start, so a color change made later is undone on mouse
		// exit.
		orignColor = renderer.material.color;
		connectedObjectsList = new List<Renderer>(connectedObjects);
		foreach (Renderer renderer in connectedObjectsList) {
			// Throws if the same renderer appears twice in connectedObjects.
			orignColorsDict.Add(renderer, renderer.material.color);
		}
	}
	
	/// <summary>
	/// Resets the color.
	/// </summary>
	/// <param name='renderer'>
	/// Renderer.
	/// </param>
	private void resetColor(Renderer renderer) {
		// Only renderers recorded in Start can be reset; others throw KeyNotFoundException.
		renderer.material.color = orignColorsDict[renderer];
	}

	/// <summary>
	/// Raises the mouse enter event.
	/// </summary>
	private void OnMouseEnter ()
	{
		// Change color object(and connected objects) on mouse enter
		renderer.material.color = hoverColor;
		foreach (Renderer renderer in connectedObjectsList) {
			renderer.material.color = hoverColor;
		}
	}

	/// <summary>
	/// Raises the mouse exit event.
	/// </summary>
	private void OnMouseExit ()
	{
		// Change color object(and connected objects) to original color on mouse exit
		renderer.material.color = orignColor;
		foreach (Renderer renderer in connectedObjectsList) {
			resetColor(renderer);
		}
	}
}
