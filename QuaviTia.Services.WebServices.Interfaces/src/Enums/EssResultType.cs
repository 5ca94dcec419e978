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
        BadRequest = 5,
        // The outcomes of the portal calls in QuaviTia.Services.WebServices, and the names it
        // gives the kinds above.
        Success = 6,
        SuccessUpdated = 7,
        Cancelled = 8,
        ProgrammingError = 9,
        NotAuthorized = Authorisation,
        Conflicted = Conflict,
        Exception = Error,
        InvalidApiRequest = BadRequest
    }
}
