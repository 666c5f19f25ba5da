/*
 * A clickable slot that accepts one DeviceType and forwards clicks to the
 * InstallDirectorBehaviour. Its highlight switches between the root device's controller in explore
 * mode and a HighlightController over its own MultiHighlightBehaviour in pick mode. PickStrategy
 * forwards hover, active and reset calls to a given highlight, and ExplorerStrategy inherits that
 * behaviour unchanged.
 */
using DeviceBehaviourSpace;
using Highlight;
using PlaceBehaviourSpace;
using UnityEngine;

[RequireComponent(typeof(MultiHighlightBehaviour))]
public class PlaceBehaviour : MonoBehaviour, IPlace
{
    public DeviceType deviceType;
    public InstallDirectorBehaviour installDirector;
    private DeviceBehaviour parentDevice;
    private IActiveHighlight highlight;
    private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(PlaceBehaviour));
    private IStrategy strategy;

    void Start()
    {
        // Uses the DeviceBehaviour on the hierarchy root, so a place must sit under a device
        // object.
        parentDevice = transform.root.GetComponent<DeviceBehaviour>();
        setExploreStrategy();
    }

    private void OnMouseEnter()
    {
    }

    private void OnMouseExit()
    {
    }

    private void OnMouseDown()
    {
        selected();
    }

    public void selected()
    {
        installDirector.placeSelected(this);
    }

    public void alarm()
    {
        log.Debug("Alarm!!!!!! Wrong Place!!");
    }

    #region Highlight

    public void setStrategy(IStrategy strategy)
    {
        this.strategy = strategy;
    }

    public void setPickStrategy()
    {
        highlight = new HighlightController(GetComponent<MultiHighlightBehaviour>());
    }

    public void setExploreStrategy()
    {
        try
        {
            // If parentDevice is null, this access throws and the exception is logged, leaving
            // highlight at its previous value. If the device's Start has not run yet, this copies
            // a null controller.
            highlight = parentDevice.highlightController;
        }
        catch (System.Exception ex)
        {
            log.Error("Parents's highlight is null", ex);
        }        
    }
    #endregion
    public DeviceType getDeviceType()
    {
        return deviceType;
    }

    public IActiveHighlight Highlight
    {
        get { return highlight; }
    }
}

namespace PlaceBehaviourSpace
{
    public class PickStrategy : IStrategy
    {
        public void hover(IActiveHighlight highlight)
        {
            highlight.Hover();
        }

        public void active(IActiveHighlight highlight)
        {
            highlight.Active();
        }

        public void reset(IActiveHighlight highlight)
        {
            highlight.Reset();
        }
    }

    /// <summary>
    /// Explore mode hovers, activates and resets the highlight just as pick mode does.
    /// </summary>
    public class ExplorerStrategy : PickStrategy
    {
    }
}
