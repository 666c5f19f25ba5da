/*
 * A lazily created singleton that tracks the device under self-test. startSelfControl stores the
 * device and raises TestStart. saveDeviceTestResult then writes the balls to that device and
 * raises TestEnd, so a device must be started before results are saved.
 */
using System;

public class SelfControlManager
{
	private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(SelfControlManager));
	
	public ExerciseType exerciseType;
	
	public Device device;
	
	private static SelfControlManager instance;
	
	public event Computer.TestStartEventHandler TestStart;
	
	public event Computer.TestEndEventHandler TestEnd;

	public static SelfControlManager Instance {
		get {
			if (instance == null) {
				instance = new SelfControlManager();
			}
			return instance;
		}
	}
	
	public void saveDeviceTestResult(float balls) {
		// If no device has been started, the result is dropped and TestEnd does not fire.
		if (device == null) {
			return;
		}
		device.CurrentBalls = balls;
		RaiseTestEnd(device);
		log.Info("Finish self control of device (current balls): " + device.Type);
	}
	
	public void startSelfControl(Device device) {
		this.device = device;
		RaiseTestStart(device);
		log.Info("Start self control of device: " + device.Type);
	}
	
	protected virtual void RaiseTestStart(Device device) {
		// The null check skips raising the event when no handler is subscribed.
		if (TestStart != null) {
			TestStart(device);
		}
	}
	
	protected virtual void RaiseTestEnd(Device device) {
		if (TestEnd != null) {
			TestEnd(device);
		}
	}
}
