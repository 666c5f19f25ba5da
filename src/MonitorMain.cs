/*
 * A monitor device that can be installed only after the motherboard, in addition to the points
 * threshold; it also slows its wire clip.
 */
using DeviceBehaviourSpace;
using UnityEngine;

public class MonitorMain : DeviceBehaviour
{
    private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(MotherboardMain));
    Device motherboard;
    protected override void Start()
    {
        // Set before base.Start, which may already play the install animation for an installed
        // monitor.
        animation["wire@Monitor_copy"].speed = 0.1f;
        motherboard = Repository.Instance.GetDevice(DeviceType.Motherboard);
        base.Start();
    }

    public override bool canInstall()
    {
        if (!motherboard.Installed)
        {
            return false;
        }

        return base.canInstall();
    }
}
