/*
 * A switch element that also swaps its displayed mesh and switches previousElement when turned on
 * or off. The base call switches ConnectedElement, so the change spreads both ways along the
 * chain.
 */
using UnityEngine;
using System.Collections;
using log4net;

public class Tumbler : ElectronicElement
{    
    #region Public Fields

    public ElectronicElement previousElement;
    public MeshFilter body;
    public Mesh meshOn, meshOff;

    #endregion

    #region Mono methods

    protected override void Start ()
    {
        StartCoroutine (delay ());

        // With the tumbler strategy, base.Start returns at once, so the serialized state is not
        // applied and the mesh is not set here.
        base.Start ();
    }

    #endregion

    #region Protected methods

    IEnumerator delay ()
    {
        yield return null;
    }
    #endregion

    #region Imlementation of ElectronicElement

    public override void turnOn ()
    {
        base.turnOn ();
        // The mesh swap still runs when the tumbler strategy ignored the call because the state
        // already matched.
        body.mesh = meshOn;

        if (previousElement != null)
            previousElement.turnOn ();

    }

    public override void turnOff ()
    {
        base.turnOff ();
        body.mesh = meshOff;

        if (previousElement != null)
            previousElement.turnOff ();

    }

    #endregion
}
