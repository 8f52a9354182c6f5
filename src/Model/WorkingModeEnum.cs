namespace ObsaTra.Model
{
    /// <summary>
    /// Working mode of a module (Module.workingMode); the easy-controlling mode exists from version 62.
    /// </summary>
    public enum WorkingModeEnum
    {
        UNRESTRICTED = 0,
        WorkingModeEnum_EASY_CONTROLLING = 1
    }
}
