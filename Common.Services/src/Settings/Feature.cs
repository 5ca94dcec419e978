namespace Common.Services.Settings
{
    /// <summary>
    /// The features whose settings Settings.GetSettings reads; each name is the name of the
    /// feature's section in the settings file.
    /// </summary>
    public enum Feature
    {
        CloudID,
        PensionProviders,
        TimesheetHM,
        ServiceAgent
    }
}
