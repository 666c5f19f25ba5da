/// <summary>
/// Exercise kinds: one test entry and then one assemble entry for each DeviceType except None, both
/// in the same device order.
/// </summary>
public enum ExerciseType
{ 
    CaseTest,
    GraphicCardTest,
    HardDiskTest,
    MonitorTest,
    MotherboardTest,
    CPUTest,
    MemoryTest,
    CabelTest,
    CaseAssemble,
    GraphicCardAssemble,
    HardDiskAssemble,
    MonitorAssemble,
    MotherboardAssemble,
    CPUAssemble,
    MemoryAssemble,
    CabelAssemble
}
