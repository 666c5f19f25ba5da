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
}
