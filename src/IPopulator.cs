using Zenmelix.Unity.Gui;

/// <summary>
/// Populator interface.
/// </summary>
public interface IPopulator
{

	/// <summary>
	/// Fills the renderer control with the data for the given index and selection state.
	/// </summary>
	void Populate(BitControl renderer, object data, int index, bool selected);

} // IPopulator
