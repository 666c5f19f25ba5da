/*
 * Plays both wire clips forward at half speed while the pointer is over the power unit and
 * backward when it leaves, so hovering plugs the wires and leaving unplugs them.
 */
using UnityEngine;

[AddComponentMenu("ComputerBox/Power unit")]
public class BoxPowerUnit : MonoBehaviour {

    public Animation animation;

    void Start()
    {
        // Play stops clips on its own layer, so layer 1 keeps the motherboard clip's Play from
        // stopping this one.
        animation["wire@HardDisk"].layer = 1;
    }

    void OnMouseEnter()
    {
        plug();
    }

    void OnMouseExit()
    {
        unplug();
    }

    public void unplug()
    {
        // Starting at the end with negative speed runs the clip back to its start.
        animation["wire@HardDisk"].normalizedTime = 1;
        animation["wire@HardDisk"].speed = -0.5f;
        animation.Play("wire@HardDisk");

        animation["wire@Motherboard"].normalizedTime = 1;
        animation["wire@Motherboard"].speed = -0.5f;
        animation.Play("wire@Motherboard");
    }

    public void plug()
    {
        animation["wire@HardDisk"].normalizedTime = 0;
        animation["wire@HardDisk"].speed = 0.5f;
        animation.Play("wire@HardDisk");

        animation["wire@Motherboard"].normalizedTime = 0;
        animation["wire@Motherboard"].speed = 0.5f;
        animation.Play("wire@Motherboard");
    }
	
}
