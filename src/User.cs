/*
 * Plain data holder for a user's id, name, fename, age and device list. The empty constructor
 * leaves every field at its default, including a null device list. Repository replaces Devices
 * with its own list whenever changes are submitted or the user is read.
 */
using System.Collections.Generic;

public class User
{
    private int id;
    private string name;
    private string fename;
    private int age;
    private List<Device> devices; 
    
	public User(int id, string name, string fename, int age, List<Device> devices)
	{
        this.id = id;
        this.name = name;
	    this.fename = fename;
	    this.age = age;
	    this.devices = devices;
	}

    public User()
    {
        
    }

    public int Id
    {
        get { return id; }
        set { id = value; }
    }

    public string Name
    {
        get { return name; }
        set { name = value; }
    }
    
    public string Fename
    {
        get { return fename; }
        set { fename = value; }
    }
    
    public int Age
    {
        get { return age; }
        set { age = value; }
    }
    
    public List<Device> Devices
    {
        get { return devices; }
        set { devices = value; }
    }
}
