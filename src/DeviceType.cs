/*
 * Device kinds used to look up devices, ending with None.
 */
using UnityEngine;

public enum DeviceType
{
    Case,
    GraphicCard,
    HardDisk,
    Monitor,
    Motherboard,
    CPU,
    Memory,
    Cabel,
    None
}
