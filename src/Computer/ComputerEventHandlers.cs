/*
 * Delegate signatures for the computer scene's events: device placement with a correctness flag,
 * assembly, device tests, application start and detail views.
 */
using UnityEngine;

namespace Computer
{
    public delegate void PickPlaceDeviceEventHandler(bool correctness);

    public delegate void AssembleStartEventHandler();
    public delegate void AssembleFinishEventHandler();

    public delegate void TestStartEventHandler(Device device);
    public delegate void TestEndEventHandler(Device device);

    public delegate void StartApplication();

    public delegate void DetailEndEventHandler();

    public delegate void DetailStartEventHandler();
}  
