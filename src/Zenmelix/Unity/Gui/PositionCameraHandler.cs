using UnityEngine;

namespace Zenmelix.Unity.Gui
{
	/// <summary>
	/// Position camera handler class
	/// </summary>
	public delegate void PositionCameraHandler (object sender, Camera camera);
}
