namespace QuaviTia.Services.WebServices.Interfaces.Enums
{
    /// <summary>
    /// Explicit values; Authorisation is 0, so a default value reads as Authorisation, not NotSet.
    /// </summary>
    public enum EssResultType
    {
        Authorisation = 0,
        Conflict = 1,
        Error = 2,
        Information = 3,
        NotSet = 4,
        BadRequest = 5 
    }
}
