namespace Common.Services
{
    /// <summary>
    /// The HTTP status of a response, numbered as on the wire, so any status code casts to it.
    /// Unknown means no reply was read.
    /// </summary>
    public enum HttpStatus
    {
        Unknown = 0,
        OK = 200,
        Accepted = 202,
        NotModified = 304,
        BadRequest = 400,
        Unauthorized = 401,
        Forbidden = 403,
        NotFound = 404,
        TooManyRequests = 429,
        InternalServerError = 500,
        ServiceUnavailable = 503
    }
}
