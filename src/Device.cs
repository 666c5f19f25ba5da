	/// <summary>
	/// Plain data holder for one device: an id, a DeviceType, current and maximum balls, and
	/// whether it is installed. The full constructor sets every field; the empty one leaves them at
	/// their defaults so the properties can fill them in later. Repository inserts these from the
	/// user's device list and fetches them by type.
	/// </summary>
	public class Device
	{
	    private int id;

	    private DeviceType type;

		private float currentBalls;

        private float maxBalls;

	    private bool installed;

	    public Device(int id, DeviceType type, float currentBalls, float maxBalls, bool installed)
	    {
	        this.id = id;
	        this.type = type;
	        this.currentBalls = currentBalls;
	        this.maxBalls = maxBalls;
	        this.installed = installed;
	    }

	    public Device()
	    {
	        
	    }

	    public int Id
	    {
	        get { return id; }
	        set { id = value; }
	    }

	    public DeviceType Type
	    {
	        get { return type; }
	        set { type = value; }
	    }
	   
        public float CurrentBalls
	    {
	        get { return currentBalls; }
	        set { currentBalls = value; }
	    }
	    
        public float MaxBalls
	    {
	        get { return maxBalls; }
	        set { maxBalls = value; }
	    }
	    
        public bool Installed
	    {
	        get { return installed; }
	        set { installed = value; }
	    }
	}
