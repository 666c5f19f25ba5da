/*
 * A case device whose click hides Plug after the base selection, which has already run the info
 * window's Plug logic.
 */
using DeviceBehaviourSpace;
using UnityEngine;

public class ComputerBoxMain : DeviceBehaviour
{
    public DeviceInformWindow informWindow;

    protected override void Start()
    {
        base.Start();        
    }

    protected override void OnMouseDown()
    {
        base.OnMouseDown();
        informWindow.btPlug.hide();
    }
}
