/// <summary>
/// Passes receive and save to private helpers; receive returns a default-constructed Device.
/// </summary>
public class DeviceServer : IServer<Device>
{
	public Device receiveEntity() {
		return receive();
	}
	
	public void saveEntity(Device entity) {
		send(entity);
	}
	
	private void send(Device device) {
		
	}
	
	private Device receive() {
		return new Device();
	}
}
