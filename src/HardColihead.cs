using UnityEngine;
using Zenmelix.Unity.Gui;
using log4net;

/// <summary>
/// Hard colihead.
/// </summary>
[AddComponentMenu("Hard disk/Colihead")]
public class HardColihead : MonoBehaviour
{
	
	/// <summary>
	/// The colihead.
	/// </summary>
	public Transform heads;
	
	/// <summary>
	/// Unstall colihead euler Y param.
	/// </summary>
	public float maxEulerAngleY = -33;
	
	/// <summary>
	/// Instal colihead euler Y param.
	/// </summary>
	private float minEulerAngleY;
	
	/// <summary>
	/// The logger.
	/// </summary>
	private static readonly ILog log = LogManager.GetLogger(typeof(HardColihead));
	
	/// <summary>
	/// The slider.
	/// </summary>
	public BitHorizontalSlider slider;

	void Start ()
	{
		// The starting yaw is read once at Start.
		minEulerAngleY = heads.localEulerAngles.y;

		// Degrees per slider unit. With start 0, max -33 and slider Max 100, delta is -0.33, so
		// value 50 gives -16.5.
		float delta = (maxEulerAngleY - minEulerAngleY) / slider.Max;
		log.Debug("Delta colihead: " + delta);

		slider.ValueChanged += delegate(object sender, ValueChangedEventArgs e) {
			float angle = minEulerAngleY + e.Value * delta;
			heads.localEulerAngles = new Vector3(heads.localEulerAngles.x, angle, heads.localEulerAngles.z);
		};
	}

	private void OnMouseOver ()
	{
		// Left click on the heads only closes heads and disk lift.
		if (Input.GetMouseButtonDown(0)) {
			HardHeads.Current.Close();
			LiftDisksController.Current.Close();
		}
	}
}
