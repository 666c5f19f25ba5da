/*
 * Base for circuit parts that are on or off and may pass that state to one connected element.
 * Awake picks a strategy from sceneType, and turnOn and turnOff defer to it. The strategy writes
 * State, forwards the call to ConnectedElement, and then fires Activation or Deactivation, which
 * gates and adders subscribe to. Start pushes the serialized state through the strategy once, so
 * events fire at scene start. Under the tumbler strategy Start does nothing and the state stays as
 * serialized.
 */
#region Using directives

using UnityEngine;

using ElectronicElementSpace;

#endregion

public abstract class ElectronicElement : MonoBehaviour
{
    #region Public Fields

    public SceneType sceneType;

    #endregion

    #region Private Fields

    [SerializeField]
    private ElectronicElementState state;
    [SerializeField]
    private ElectronicElement connectedElement;
    private ElementStrategy elementStrategy;

    #endregion

    #region Delegates

    public event ActivationEventHandler Activation;
    public event DeactivationEventHandler Deactivation;

    #endregion

    #region Properties

    public ElectronicElementState State {
        get {
            return state;
        }
        set {
            state = value;
        }
    }

    public ElectronicElement ConnectedElement {
        get {
            return connectedElement;
        }
        set {
            connectedElement = value;
        }
    }

    #endregion

    #region Mono methods

    protected virtual void Awake ()
    {
        // A sceneType that matches neither case leaves elementStrategy null, and turnOn or turnOff
        // would then throw.
        switch (sceneType) {
            case SceneType.Usual:
                elementStrategy = new UsualStrategy (this);
                break;
            case SceneType.Tumbler:
                elementStrategy = new TumblerStrategy (this);
                break;
        }
    }

    protected virtual void Start ()
    {
        if (elementStrategy is TumblerStrategy)
            return;
      
        // Listeners that subscribe in their own Awake receive these first events, because every
        // Awake runs before any Start.
        switch (state) {
            case ElectronicElementState.Activated:
                turnOn ();
                break;
            case ElectronicElementState.Deactivated:
                turnOff ();
                break;
        }
    }

    #endregion
    #region Public methods

    public virtual void turnOn ()
    {
        elementStrategy.turnOn ();
    }

    public virtual void turnOff ()
    {
        elementStrategy.turnOff ();
    }

    /// <summary>
    /// These are public so the strategies can fire the events; C# only lets the declaring class
    /// invoke an event directly.
    /// </summary>
    public virtual void RaiseActivation ()
    {
        if (Activation != null) {
            Activation ();
        }
    }

    public virtual void RaiseDeactivation ()
    {
        if (Deactivation != null) {
            Deactivation ();
        }
    }

    public bool StateToBool ()
    {
        // Activated maps to true; every other state maps to false.
        return state == ElectronicElementState.Activated ? true : false;
    }

    public int StateToInt ()
    {
        return state == ElectronicElementState.Activated ? 1 : 0;
    }

    #endregion
}
