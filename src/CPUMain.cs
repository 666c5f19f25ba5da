/*
 * Animates the CPU's installation and hands the CPU over to the motherboard. The CPU plays an
 * into-case clip or a main-scene clip, depending on whether the motherboard is installed. install
 * also plays the motherboard's CPU clip forward. endInstallation first reparents the CPU onto a
 * motherboard that is not yet installed, then plays that clip backward together with the cooler
 * clip.
 */
using DeviceBehaviourSpace;
using UnityEngine;

public class CPUMain : DeviceBehaviour
{
    public DeviceBehaviour motherboard;
    public Animation motherboardAnim;

    protected override void playInstallAnimation()
    {
        if (motherboard.isInstalled())
        {
            animation.Play("CPU@IntoCase");
        }
        else
        {
            animation.Play("CPU@MainScene");
        }
    }

    public override void install()
    {
        base.install();
        // Restarts the motherboard clip from its first frame at normal speed, because
        // endInstallation leaves it at the end running backward.
        motherboardAnim["Motherboard_CPU@MainScene"].normalizedTime = 0;        
        motherboardAnim["Motherboard_CPU@MainScene"].speed = 1;
        motherboardAnim.Play("Motherboard_CPU@MainScene");
    }

    protected override void endInstallation()
    {
        base.endInstallation();
        if (!motherboard.isInstalled())
        {
            animation.Stop();
            
            Vector3 position = motherboard.transform.InverseTransformPoint(transform.position);            
            transform.parent = motherboard.transform;
            transform.localPosition = position;
        }

        motherboardAnim["Motherboard_CPU@MainScene"].normalizedTime = 1;
        motherboardAnim["Motherboard_CPU@MainScene"].speed = -1;
        // Starting at the end with speed -1 plays the clip in reverse. Putting the cooler clip on
        // layer 1 keeps the second Play from stopping the CPU clip, which is on the default layer.
        motherboardAnim["Motherboard_Cooler@MainScene"].layer = 1;
        motherboardAnim.Play("Motherboard_CPU@MainScene");
        motherboardAnim.Play("Motherboard_Cooler@MainScene");
    }
}
