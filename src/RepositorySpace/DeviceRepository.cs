/*
 * An in-memory store of devices keyed by DeviceType, so each type holds at most one device.
 */
using System;
using System.Collections.Generic;
namespace RepositorySpace
{
	public class DeviceRepository : IRepository<DeviceType, Device>
	{
		private Dictionary<DeviceType, Device> deviceDictionary = new Dictionary<DeviceType, Device>();
		
		public DeviceRepository ()
		{
		}
		
		public Device Get (DeviceType id)
		{
			// Throws KeyNotFoundException for a type that was never inserted.
			return deviceDictionary[id];
		}
		
		public void Insert (Device entity)
		{
			// Throws ArgumentException if a device of the same type is already stored.
			deviceDictionary.Add(entity.Type, entity);
		}
		
		public void Delete (Device entity)
		{
			deviceDictionary.Remove(entity.Type);
		}
		
		public List<Device> GetAllDevices() {
			return new List<Device>(deviceDictionary.Values);
		}
	}
}
