/*
 * Base behaviour for a clickable computer part, linking a repository Device record to its
 * animation, highlight and info panel. Start looks up the record by type, replays the install
 * animation for installed parts, binds the DeviceInformation and picks a highlight controller. A
 * click selects the part through the InstallDirectorBehaviour and marks it active. install plays
 * the animation and raises AssembleStart. endInstallation marks the record installed, notifies the
 * director, clears the active highlight and raises AssembleFinish. Subclasses override the
 * animation, completion and canInstall steps.
 */
using System;
using UnityEngine;
using DeviceBehaviourSpace;
using Highlight;

public class DeviceBehaviour : MonoBehaviour, IDevice
{
    /// <summary>
    /// Shared by every device; Start replays an install animation only while this is true.
    /// </summary>
    public static bool firstRunning = true;
    
    public DeviceType type;
    public ExerciseType exerciseType;    
    public InstallDirectorBehaviour installDirector;    
    public DeviceBehaviourSpace.DeviceInformation deviceInformation;
    private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(DeviceBehaviour));
    protected Device device;
    public IActiveHighlight highlightController;    

    protected virtual void playInstallAnimation()
    {
        animation.Play();        
    }

    protected virtual void Start()
    {
        // Start must run before clicks, isInstalled or getType, because device and
        // highlightController are assigned only here.
        device = Repository.Instance.GetDevice(type);
        
        if (firstRunning && device.Installed)
        {            
            playInstallAnimation();
        }
     
        // Binds the record and this behaviour so that calcPercent and canInstall on the
        // DeviceInformation work; both need this call first.
        deviceInformation.init(device, this);
        initHighlightController();
    }        

    protected virtual void endInstallation()
    {
        // The record is marked first, so isInstalled is already true when the director and the
        // AssembleFinish handlers run.
        device.Installed = true;
        installDirector.deviceEndInstallation();
        highlightController.ResetActiveColor();
        RaiseAssembleFinish();
    }   

    public void selected()
    {        
        installDirector.deviceSelected(this);
    }

    public virtual void install()
    {
        playInstallAnimation();
        RaiseAssembleStart();
    }

    protected virtual void OnMouseDown()
    {
        selected();
        highlightController.Active();        
    }

    public void startDetail()
    {
        log.Info("Loading scene "+deviceInformation.DeviceScene);
        // Loads the scene named by the DeviceInformation's deviceScene, replacing the current
        // scene.
        Application.LoadLevel(deviceInformation.DeviceScene);
    }

    public virtual bool canInstall()
    {        
        log.Debug(deviceInformation.Device.Type.ToString()+" will be installed");
        // Passes when the points fraction reaches the minimum fraction. Both sides divide by
        // MaxBalls; for example, minBalls 30 of MaxBalls 40 gives a minimum of 0.75.
        return deviceInformation.calcPercent() >= deviceInformation.calcMinPercent() ? true : false;
    }

    public DeviceInformation getInformation()
    {
        return deviceInformation;
    }

    public bool isInstalled()
    {
        return device.Installed;
    }

    public DeviceType getType()
    {
        return device.Type;
    }

    public ExerciseType getExerciseType()
    {
        return exerciseType;
    }

    public void resetColor()
    {
        highlightController.ResetActiveColor();
    }

    

    private void initHighlightController()
    {
        HighlightCompositeDevice composite = GetComponent<HighlightCompositeDevice>();
        // Prefers a HighlightCompositeDevice on this object; otherwise it wraps the object's
        // MultiHighlightBehaviour in a HighlightController.
        highlightController = composite != null ? (IActiveHighlight)composite : new HighlightController(GetComponent<MultiHighlightBehaviour>());
    }
    public event Computer.AssembleFinishEventHandler AssembleFinish;
    protected virtual void RaiseAssembleFinish()
    {
        // The null check is needed because invoking an event with no subscribers throws
        // NullReferenceException.
        if (AssembleFinish != null)
            AssembleFinish();
    }

    public event Computer.AssembleStartEventHandler AssembleStart;
    protected virtual void RaiseAssembleStart()
    {
        if (AssembleStart != null)
            AssembleStart();
    }
}

namespace DeviceBehaviourSpace
{
    /// <summary>
    /// Inspector-edited texts and thresholds for one device, plus the runtime Device record and the
    /// behaviour supplied by init.
    /// </summary>
    [Serializable]
    public class DeviceInformation
    {
        [HideInInspector]
        public Text title;
        public float minBalls;
        public string deviceScene;
        public Text infoWhenEnableInstall;
        public Text infoWhenInstalled;
        public Text infoWhenBallsDontEnough;

        private Device device;
        private DeviceBehaviour deviceBehaviour;

        public DeviceInformation()
        {
        }

        public void init(Device device, DeviceBehaviour deviceBehaviour)
        {
            this.device = device;
            this.deviceBehaviour = deviceBehaviour;
        }

        #region Properties

        public Device Device
        {
            get
            {
                return device;
            }
            set
            {
                device = value;
            }
        }

        public float calcPercent()
        {
            // Needs init to have run, since device is null until then.
            return (device.CurrentBalls/device.MaxBalls);
        }

        public float calcMinPercent()
        {
            return (minBalls/device.MaxBalls);
        }

        public float MinBalls
        {
            get
            {
                return minBalls;
            }
            set
            {
                minBalls = value;
            }
        }

        public string DeviceScene
        {
            get
            {
                return deviceScene;
            }
            set
            {
                deviceScene = value;
            }
        }

        public Text Title
        {
            get
            {
                return title;
            }
            set
            {
                title = value;
            }
        }

        public Text InfoWhenInstalled
        {
            get
            {
                return infoWhenInstalled;
            }
            set
            {
                infoWhenInstalled = value;
            }
        }

        public Text InfoWhenBallsDontEnough
        {
            get
            {
                return infoWhenBallsDontEnough;
            }
            set
            {
                infoWhenBallsDontEnough = value;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Delegates to the behaviour, so subclass overrides such as prerequisite parts also decide
        /// what the info window shows.
        /// </summary>
        public bool canInstall()
        {
            return deviceBehaviour.canInstall();
        }
        #endregion



        
    }

    /// <summary>
    /// A Russian and English string pair whose fields default to empty strings rather than null.
    /// </summary>
    [Serializable]
    public class Text
    {
        public string russian = string.Empty;
        public string english = string.Empty;        
    }
}

/// <summary>
/// Adapts a MultiHighlightBehaviour to IActiveHighlight by forwarding each call to its
/// multiHighlight.
/// </summary>
public class HighlightController : IActiveHighlight
{
    MultiHighlightBehaviour multiHighlightBeh;

    public HighlightController(MultiHighlightBehaviour multiHighlightBeh)
    {
        this.multiHighlightBeh = multiHighlightBeh;
    }

    public void Hover()
    {        
        multiHighlightBeh.multiHighlight.Hover();
    }

    public void Active()
    {        
        multiHighlightBeh.multiHighlight.Active();
    }

    public void ResetHoverColor()
    {        
        multiHighlightBeh.multiHighlight.ResetHoverColor();
    }

    public void ResetActiveColor()
    {        
        multiHighlightBeh.multiHighlight.ResetActiveColor();
    }

    public void Reset()
    {
        ResetHoverColor();
        ResetActiveColor();
    }
}
