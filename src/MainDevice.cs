/*
 * Data class holding a private device type and a nameDetailLevel string.
 */
using DeviceBehaviourSpace;

public class MainDevice
{
    private DeviceType type;    
    public string nameDetailLevel = string.Empty;
}
