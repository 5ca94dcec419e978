namespace QuaviTia.Services.WebServices.Interfaces.Enums
{
    /// <summary>
    /// Starts at 1, so a default of 0 is no defined status.
    /// </summary>
    public enum DirectorStatus
    {
        NonDirector=1,
        Director,
        DirectorTableMethod,
        Inactive,
        // The starter form's names for the first two.
        No = NonDirector,
        Active = Director
    }
}
