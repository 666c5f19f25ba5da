/*
 * Coordinates installing devices into places. Selecting a device resets the previous device's
 * highlight and shows its info window; if it is not installed, it becomes the InstallManager's
 * candidate. The Plug button switches to pick mode and flashes each place in turn. Clicking a
 * place in pick mode compares DeviceTypes, installs on a match or alarms otherwise, and updates
 * the caption. When a device reports completion, Plug is shown again, explorer mode returns and
 * the selected device is cleared.
 */
using DeviceBehaviourSpace;
using PlaceBehaviourSpace;
using UnityEngine;

public class InstallDirectorBehaviour : MonoBehaviour
{
    [SerializeField]
    private DeviceInformWindow deviceInformWindow;
    [SerializeField]
    private Color highlightColor = new Color32(255, 177, 36, 255);

    private PlaceHighlightQueueManager highlightQueueManager;

    private Repository repository;
    private InstallDirectorBehaviour director;
    private MainSceneGlobal sceneGlobal;
    private IDevice device;
    private InstallManager installManager;

    void Awake()
    {
        // Places are gathered once in Awake, so PlaceBehaviour objects created later are never
        // flashed.
        repository = Repository.Instance;
        installManager = new InstallManager(repository);
        initEvents();
        sceneGlobal = MainSceneGlobal.Current;

        PlaceBehaviour[] places = FindSceneObjectsOfType(typeof(PlaceBehaviour)) as PlaceBehaviour[];
        highlightQueueManager = new PlaceHighlightQueueManager(highlightColor, places);
    }

    void Update()
    {
        // Runs every frame but does nothing until the Plug button calls start.
        highlightQueueManager.highlight();
    }

    private void initEvents()
    {
        deviceInformWindow.btPlug.MouseClick += delegate(object sender, Zenmelix.Unity.Gui.MouseEventArgs e)
                                                    {
                                                        deviceInformWindow.hide();
                                                        deviceInformWindow.setCaptionPickInfo();
                                                        MainSceneGlobal.Current.setPickMode();
                                                        highlightQueueManager.start();
                                                    };

        deviceInformWindow.btStudy.MouseClick += delegate(object sender, Zenmelix.Unity.Gui.MouseEventArgs e)
                                                     {
                                                         device.startDetail();
                                                     };
    }

    public void showInformWindow(DeviceInformation deviceInformation)
    {
        deviceInformWindow.showInformation(deviceInformation);
    }

    public void deviceSelected(IDevice device)
    {
        if (this.device != null)
        {
            this.device.resetColor();
        }
        this.device = device;
        showInformWindow(device.getInformation());

        // An installed device does not replace the candidate, so the InstallManager keeps whatever
        // device it held before.
        if (!device.isInstalled())
        {
            installManager.Device = device;
        }
    }

    public void placeSelected(IPlace place)
    {
        if (sceneGlobal.workMode == WorkMode.PickMode)
        {
            // Switches the place to its own highlight before the match is checked.
            place.setPickStrategy();
            installManager.Place = place;
            if (installManager.computerInstallResult())
            {
                deviceInformWindow.setCaptionExplorerInfo();
            }
            else
            {
                deviceInformWindow.setCaptionWrongInfo();
            }
        }
        else
        {
            place.setExploreStrategy();
        }
    }    

    public void deviceEndInstallation()
    {
        deviceInformWindow.stopInstall();        
        endInstallation();
    }
    
    private void endInstallation()
    {
        sceneGlobal.setExplorerMode();        
        device = null;        
    }

    /// <summary>
    /// Holds the candidate device and the clicked place; computerInstallResult needs both to be
    /// set. Both outcomes save the repository's user through UserFakeServer.
    /// </summary>
    class InstallManager
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(InstallDirectorBehaviour.InstallManager));        
        private IDevice device;
        private IPlace place;

        private Repository repository;
        public InstallManager(Repository repository)
        {
            this.repository = repository;
        }

        public InstallManager(IDevice device, IPlace place, Repository repository)
        {
            this.device = device;
            this.place = place;
            this.repository = repository;
        }

        public IDevice Device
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

        public IPlace Place
        {
            get
            {
                return place;
            }
            set
            {
                place = value;                
            }
        }

        public Repository Repository
        {
            get { return repository; }
            set { repository = value; }
        }

        public bool computerInstallResult()
        {
            // Compares the device's type with the type the place accepts; for example, a CPU
            // candidate on a Memory place goes to WrongPlace.
            if (device.getType() == place.getDeviceType())
            {                
                return RightPlace();
            }
            else
            {                
                return WrongPlace();
            }
        }
        
        private bool WrongPlace()
        {
            log.Info("Pick wrong place for object: " + device.getType());            
            place.alarm();
            new UserFakeServer().saveEntity(repository.GetUser());
            return false;
        }

        private bool RightPlace()
        {
            log.Info("Pick right place for object: " + device.getType());
            device.install();            
            new UserFakeServer().saveEntity(repository.GetUser());
            return true;
        }
    }

    /// <summary>
    /// Flashes places one after another: each stays in highlightColor for highlightFrameCount
    /// Update calls, then gets its earlier colour back.
    /// </summary>
    class PlaceHighlightQueueManager
    {
        private Color highlightColor;
        private Color orignColor;

        private PlaceBehaviour[] places;
        private bool isActivate;
        private int currentPlaceIndex;

        private int counter;
        private int highlightFrameCount = 5;

        public PlaceHighlightQueueManager(Color highlightColor, PlaceBehaviour[] places)
        {
            this.highlightColor = highlightColor;
            this.places = places;
        }

        public void highlight()
        {
            if (!isActivate)
                return;
            // On the first frame the colour is saved and replaced. When counter reaches 5 the
            // colour is restored and the next place follows, so three places take 15 frames before
            // stop. A non-empty places array is needed once started.
            if (counter == 0)
            {                
                orignColor = places[currentPlaceIndex].renderer.material.color;
                places[currentPlaceIndex].renderer.material.color = highlightColor;
            }

            counter++;
            if (counter == highlightFrameCount)
            {
                counter = 0;
                places[currentPlaceIndex].renderer.material.color = orignColor;
                currentPlaceIndex++;

                if (currentPlaceIndex >= places.Length)
                {                    
                    stop();
                }
            }
        }

        public void start()
        {
            isActivate = true;
        }

        /// <summary>
        /// Resets the index and counter, so the next start begins at the first place.
        /// </summary>
        public void stop()
        {                        
            counter = 0;
            currentPlaceIndex = 0;
            isActivate = false;
        }
    }
}
