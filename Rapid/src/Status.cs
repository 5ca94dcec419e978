namespace Rapid
{
    /// <summary>
    /// The HTTP statuses a request registers handlers for, by their codes.
    /// </summary>
    public enum Status
    {
        OK = 200,
        Created = 201,
        Accepted = 202,
        NoContent = 204,
        BadRequest = 400,
        Unauthorized = 401,
        Forbidden = 403,
        NotFound = 404,
        Conflict = 409,
        InternalServerError = 500,
        ServiceUnavailable = 503
    }
}
