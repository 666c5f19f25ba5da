/*
 * A motherboard device whose canInstall stays false until both the CPU and memory records are
 * installed, after which the base points check applies.
 */
using DeviceBehaviourSpace;
using System;
using UnityEngine;

public class MotherboardMain : DeviceBehaviour, IDevice
{
    private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(MotherboardMain));
    Device processor;
    Device memory;

    protected override void Start()
    {
        base.Start();
        // Fetched after base.Start; canInstall relies on these, so it must not run before Start.
        processor = Repository.Instance.GetDevice(DeviceType.CPU);
        memory = Repository.Instance.GetDevice(DeviceType.Memory);
    }
    public override bool canInstall()
    {
        if (!processor.Installed || !memory.Installed)
        {
            return false;
        }

        return base.canInstall();
    }
}
