namespace Common.Services
{
    /// <summary>
    /// The HTTP method of a request; its name is the method sent.
    /// </summary>
    public enum Verb
    {
        GET,
        POST,
        PUT,
        DELETE,
        Get = GET,
        Post = POST,
        Put = PUT,
        Delete = DELETE
    }
}
