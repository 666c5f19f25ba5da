/*
 * Plays the socket animation forward when the mouse enters, taking the CPU apart, and backward
 * when it leaves, putting it together again. isAssembled lets each direction start only once per
 * hover. Both directions are blocked while the main camera's MouseEllipseOrbit is in orbit mode.
 */
using UnityEngine;

[AddComponentMenu("Motherboard/CPU Socket")]
public class BoardCPUSocket : MonoBehaviour 
{
    public Animation animation;
 
    private bool isEnabled = true;

    private bool isAssembled = true;

	void Start () 
    {
        //enable/disable
        MouseEllipseOrbit orbitCamera =  Camera.main.GetComponent<MouseEllipseOrbit>();
        orbitCamera.OrbitMode += () =>
        {
            isEnabled = false;
        };
        orbitCamera.NormalMode += () =>
        {
            isEnabled = true;
        };
	}

    void OnMouseEnter()
    {
        if (isEnabled && isAssembled) 
        {
            disassemble();
        }
    }

    void OnMouseExit()
    {
        if (isEnabled && !isAssembled)
        {
            assemble();
        }
    }

    public void assemble()
    {
        // Setting normalizedTime to 1 and speed to -1 makes the clip play from its last frame back
        // to its first.
        animation[animation.clip.name].normalizedTime = 1.0f; 
        animation[animation.clip.name].speed = -1f;
        animation.Play();

        isAssembled = true;
    }

    public void disassemble()
    {
        animation[animation.clip.name].normalizedTime = 0.0f;
        animation[animation.clip.name].speed = 1f;
        animation.Play();

        isAssembled = false;
    }
}
