namespace CalbeTro.Platform.Installation.SoftwareUpdates.Model.Interfaces
{
    /// <summary>
    /// The answer to a yes/no question; None until the user has answered.
    /// </summary>
    public enum UserResponse
    {
        None = 0,
        Yes,
        No
    }
}
