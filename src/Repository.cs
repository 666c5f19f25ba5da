/// <summary>
/// Lazily created single store that loads a user from UserFakeServer on first access and inserts
/// each of that user's devices into a device repository, from which devices are fetched by type.
/// Exercise weights come from a second repository. Field initializers run before the constructor
/// body, so deviceRep already exists when the devices are inserted. sumbitChanges and GetUser write
/// the device repository's full list back into the user's Devices.
/// </summary>
public class Repository{

    private User user;

    private Repository()
    {
        user = new UserFakeServer().receiveEntity();
        foreach (Device device in user.Devices)
        {
            deviceRep.Insert(device);

        }
    }

    private static Repository instance;

    RepositorySpace.DeviceRepository deviceRep = new RepositorySpace.DeviceRepository();
    RepositorySpace.ExerciseWeightRepository exerciseWeightRep = new RepositorySpace.ExerciseWeightRepository();


    public static Repository Instance
    {
        get
        {
            if (instance == null)
                instance = new Repository();
            return instance;
        }
    }

    public Device GetDevice(DeviceType type)
    {
        return deviceRep.Get(type);
    }

    public int GetExerciseWeight(ExerciseType type)
    {
        return exerciseWeightRep.Get(type);
    }

    public void sumbitChanges()
    {
        user.Devices = deviceRep.GetAllDevices();
    }

    public User GetUser()
    {
        user.Devices = deviceRep.GetAllDevices();
        return user;
    }
}
