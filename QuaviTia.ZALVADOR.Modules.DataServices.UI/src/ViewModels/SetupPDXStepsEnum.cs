namespace DataServices.UI.ViewModels
{
    /// <summary>The steps of setting up Data Services (PDX).</summary>
    public enum SetupPDXStepsEnum
    {
        SetupPDXIntro,
        SetupPDXTaskList,
        SetupPDXComplete
    }
}
