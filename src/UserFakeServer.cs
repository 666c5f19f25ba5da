/*
 * Builds a fixed user holding eight devices, one for each DeviceType listed, and on save it only
 * logs the user's names.
 */
using System;
using System.Collections.Generic;

public class UserFakeServer : IServer<User>
{
	private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(UserFakeServer));
	
	public User receiveEntity() {
        // Each call builds a new list and new Device objects, so separate receives share no state.
        List<Device> devices = new List<Device>();
        devices.Add(new Device(1, DeviceType.Cabel, 0, 100, false));
        devices.Add(new Device(2, DeviceType.Case, 0, 100, false));
        devices.Add(new Device(3, DeviceType.GraphicCard, 0, 100, false));
        devices.Add(new Device(4, DeviceType.HardDisk, 0, 100, false));
        devices.Add(new Device(5, DeviceType.Monitor, 0, 100, false));
        devices.Add(new Device(6, DeviceType.Motherboard, 0, 100, false));
        devices.Add(new Device(7, DeviceType.CPU, 0, 100, false));
        devices.Add(new Device(7, DeviceType.Memory, 0, 100, false));
        return new User(1, "John", "Doe", 24, devices);
    }
	
	/// <summary>
	/// The log line uses the entity's Name and Fename properties.
	/// </summary>
	public void saveEntity(User entity) {
		log.Info("Entity " + entity.Name + " " + entity.Fename + " has been sent to database");
	}
}
