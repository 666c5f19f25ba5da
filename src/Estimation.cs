/*
 * Changes a device's balls in the repository. plusBalls and minusBalls look up the device by type
 * and add or subtract the weight of the exercise. setBalls overwrites the value directly, and each
 * change is logged.
 */
using System;

public class Estimation
{
	private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(Estimation));

	public void plusBalls(DeviceType deviceType, ExerciseType exerciseType) {
		Device device = Repository.Instance.GetDevice(deviceType);
		// With an exercise weight of 5, a device at 15 balls goes to 20.
		device.CurrentBalls += Repository.Instance.GetExerciseWeight(exerciseType);
		log.Info("Plus balls, Current ball for device " + device.Type + " is " + device.CurrentBalls);
	}
	
	public void minusBalls(DeviceType deviceType, ExerciseType exerciseType) {
		Device device = Repository.Instance.GetDevice(deviceType);
		device.CurrentBalls -= Repository.Instance.GetExerciseWeight(exerciseType);
		log.Info("Minus balls, Current ball for device " + device.Type + " is " + device.CurrentBalls);
	}
	
	public void setBalls(Device device, float balls) {
		device.CurrentBalls = balls;
		log.Info("Set " + balls + " balls for device " + device.Type);
	}
}
