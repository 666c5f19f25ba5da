/*
 * Plays the hard disk's or the motherboard's wire clip at half speed when that device raises
 * AssembleFinish.
 */
using UnityEngine;

public class WireMain : MonoBehaviour
{
    public DeviceBehaviour hardDisk;
    public DeviceBehaviour motherboard;

    void Start()
    {
        animation["wire@HardDisk"].speed = 0.5f;
        animation["wire@Motherboard"].speed = 0.5f;

        // Subscribed in Start, so events raised before then are not seen.
        hardDisk.AssembleFinish += () => animation.Play("wire@HardDisk");
        motherboard.AssembleFinish += () => animation.Play("wire@Motherboard");        
    }
}
