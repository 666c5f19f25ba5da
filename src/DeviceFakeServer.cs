/*
 * Returns a fixed cable Device on every receive, and on save it only writes a log line.
 */
using System;

public class DeviceFakeServer : IServer<Device>
{
	private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(DeviceFakeServer));
	
	public Device receiveEntity() {
		return new Device(1, DeviceType.Cabel, 15, 20, false);
	}
	
	public void saveEntity(Device entity) {
		log.Info("Device " + entity.Type + " has been sent to database");
	}
}
