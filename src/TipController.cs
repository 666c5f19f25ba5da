/*
 * Shows and hides a context tip window and a device tip. Showing the device tip also closes the
 * context tip.
 */
using UnityEngine;
using Zenmelix.Unity.Gui;

public class TipController
{
    public Vector2 offset;
    public BitWindow contextTip;
    public TipMainDevice deviceTip;

    public void init()
    {
        // init must be called before DetailStart is raised, or the handler never runs.
        deviceTip.DetailStart += new Computer.DetailStartEventHandler(deviceTip_DetailStart);
    }

    void deviceTip_DetailStart()
    {
    }

    void deviceTip_TestStart()
    {
    }

    public void calcTipsPosition()
    {

    }

    public void showContextTip()
    {
        contextTip.show();
    }

    public void closeContextTip()
    {
        contextTip.hide();
    }

    public void showDeviceTip()
    {
        deviceTip.show();

        closeContextTip();
    }

    public void closeDeviceTip()
    {
        deviceTip.close();
    }
}
