namespace SDK.CrossCutting
{
    /// <summary>
    /// Marks an app service whose class and methods are checked against the user's access rights
    /// (AuthorisationRequiredAttribute); services without it are not checked.
    /// </summary>
    public interface IAuthorisable
    {
    }
}
