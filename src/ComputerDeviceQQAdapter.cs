using QC.Adapter;

/// <summary>
/// The adapter between QuickControl and this project.
/// </summary>
[UnityEngine.AddComponentMenu("QC/Computer adapter")]
public class ComputerDeviceQQAdapter : QCAdapter
{
	/// <summary>
	/// The device type that do exercise.
	/// </summary>
	public DeviceType deviceType;
	
	/// <summary>
	/// The result.
	/// </summary>
	private QC.Result result;

	/// <summary>
	/// Shows the results.
	/// </summary>
	/// <param name='result'>
	/// Result.
	/// </param>
	public override void showResults (QC.Result result)
	{
		// Kept so saveResults can score the same result later; saveResults before showResults has
		// no result to use.
		this.result = result;
		ResultWindow.Current.showResult(result.calcProcent());
	}
	
	/// <summary>
	/// Saves the results.
	/// </summary>
	public override void saveResults ()
	{
        Device device = Repository.Instance.GetDevice(deviceType);
        Estimation estimation = new Estimation();
        // The score is scaled to this device's MaxBalls and replaces the current score.
        estimation.setBalls(device, result.calcBall(device.MaxBalls));
	}
}
