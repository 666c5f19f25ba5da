/*
 * Animates memory installation like CPUMain but without a motherboard clip. The clip played
 * depends on whether the motherboard is installed. On completion, memory installed before the
 * motherboard is reparented under it.
 */
using DeviceBehaviourSpace;
using UnityEngine;

public class MemoryMain : DeviceBehaviour
{
    public DeviceBehaviour motherboard;

    protected override void playInstallAnimation()
    {
        if (motherboard.isInstalled())
        {
            animation.Play("Memory@intoCase");
        }
        else
        {
            animation.Play("Memory@MainScene");
        } 
    }
    
    public void install()
    {
        base.install();
    }

    protected override void endInstallation()
    {
        base.endInstallation();
        if (!motherboard.isInstalled())
        {
            animation.Stop();
            
            // Converts to motherboard-local coordinates, so the module stays where it is and
            // afterwards moves with the motherboard.
            Vector3 position = motherboard.transform.InverseTransformPoint(transform.position);
            transform.parent = motherboard.transform;
            transform.localPosition = position;
        }
    }
}
