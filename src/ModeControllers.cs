public class EducationModeController : IModeController
{
    private string nameDetailLevel = string.Empty;

    public EducationModeController(string nameDetailLevel)
    {
        this.nameDetailLevel = nameDetailLevel;
    }

    /// <summary>
    /// Loads the detail scene by name; an empty name fails to load.
    /// </summary>
    public void execute()
    {
        UnityEngine.Application.LoadLevel(nameDetailLevel);
    }
}

public class TestModeController : IModeController
{
    private string nameTestLevel = string.Empty;

    public TestModeController(string nameTestLevel)
    {
        this.nameTestLevel = nameTestLevel;
    }

    /// <summary>
    /// Loads the test scene by name.
    /// </summary>
    public void execute()
    {
        UnityEngine.Application.LoadLevel(nameTestLevel);
    }
}
